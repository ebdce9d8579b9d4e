/*
 * Custom ViewCell whose constructor subscribes to HandlerChanged, so that handler runs whenever
 * its platform handler changes.
 */
using Microsoft.Maui;

namespace PritaVio;

public partial class CViewCell : ViewCell
{
    public CViewCell()
	{
        HandlerChanged += CExpandableViewCell_HandlerChanged;
    }
}
