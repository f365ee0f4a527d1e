using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.UI.Extensions.Examples
{
    public class ExampleCellDto
    {
        public string Message;
    }

    /// <summary>
    /// Clones the cell prefab under the content for each item and shows the item's Message.
    /// </summary>
    public class ExampleScrollView<TCellDto> : MonoBehaviour where TCellDto : ExampleCellDto
    {
        [SerializeField]
        private GameObject cellPrefab;
        [SerializeField]
        private Transform content;

        public void UpdateData(List<TCellDto> data)
        {
            foreach (var item in data)
            {
                GameObject cell = Instantiate(cellPrefab);
                cell.transform.SetParent(content);
                cell.GetComponent<Text>().text = item.Message;
            }
        }
    }
}
