/*
 * Writes localized text 38, a colon and SystemGameData.Ver into VerText once at start.
 */
using UnityEngine;
using UnityEngine.UI;
public class SystemVer : MonoBehaviour 
{
		public Text VerText;
		void Start()
		{
				this.VerText.text = CyreVik_Tools.GetLanguageText(38) + ":" + SystemGameData.Ver;
		}
}
