// Stand-in for NGUI 2's UIDraggablePanel, the old name of UIScrollView.
public class UIDraggablePanel : UIScrollView
{
}
