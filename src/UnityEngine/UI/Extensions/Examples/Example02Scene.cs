/*
 * At start, fills the example scroll view with twenty Example02CellDto items whose messages run
 * from "Cell 0" to "Cell 19", passed as a list.
 */
using System.Linq;
using UnityEngine;

namespace UnityEngine.UI.Extensions.Examples
{
    public class Example02Scene : MonoBehaviour
    {
        [SerializeField]
        private Example02ScrollView scrollView;

		private void Start()
		{
			var data = Enumerable.Range(0, 20).Select(i => new Example02CellDto() { Message = "Cell " + i} ).ToList();
	
			scrollView.UpdateData(data);
		}
    }
}
