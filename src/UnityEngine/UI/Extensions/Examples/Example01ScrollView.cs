/*
 * The first example's scroll view and cell type, all behaviour inherited from ExampleScrollView.
 */
namespace UnityEngine.UI.Extensions.Examples
{
    public class Example01CellDto : ExampleCellDto
    {
    }

    public class Example01ScrollView : ExampleScrollView<Example01CellDto>
    {
    }
}
