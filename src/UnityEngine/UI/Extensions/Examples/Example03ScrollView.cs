/*
 * The third example's scroll view and cell type, all behaviour inherited from ExampleScrollView.
 */
namespace UnityEngine.UI.Extensions.Examples
{
    public class Example03CellDto : ExampleCellDto
    {
    }

    public class Example03ScrollView : ExampleScrollView<Example03CellDto>
    {
    }
}
