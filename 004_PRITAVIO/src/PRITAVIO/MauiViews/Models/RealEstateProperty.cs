/*
 * Declares two classes, RealEstateProperty and Agent, that have no members.
 */
namespace PritaVio.MauiViews.Models;

public class RealEstateProperty
{
}

public class Agent
{
}
