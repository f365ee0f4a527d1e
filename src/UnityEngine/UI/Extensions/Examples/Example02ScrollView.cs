/*
 * The second example's scroll view and cell type, all behaviour inherited from ExampleScrollView.
 */
namespace UnityEngine.UI.Extensions.Examples
{
    public class Example02CellDto : ExampleCellDto
    {
    }

    public class Example02ScrollView : ExampleScrollView<Example02CellDto>
    {
    }
}
