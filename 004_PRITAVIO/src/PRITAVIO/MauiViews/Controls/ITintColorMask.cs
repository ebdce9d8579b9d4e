/*
 * Extends the MAUI IImage contract with a settable TintColor that implementers must provide.
 */
using Microsoft.Maui.Graphics;

namespace PritaVio.MauiViews.Controls;

public interface ITintColorMask : Microsoft.Maui.IImage
{
	Color TintColor { get; set; }
}
