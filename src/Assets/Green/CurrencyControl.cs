using UnityEngine;
using System.IO;

namespace Green
{
	// The user's credit balance, kept in Credit_<user>.dat beside the user's other files.
	public class CurrencyControl : MonoBehaviour
	{
		public static CurrencyControl control;
		public int new_credit;

		void Awake() {
			control = this;
		}

		public void LoadCredit() {
			string path = Application.persistentDataPath + "/Credit_" + PlayerPrefs.GetString("Username") + ".dat";
			int credit;
			new_credit = File.Exists(path) && int.TryParse(File.ReadAllText(path).Trim(), out credit) ? credit : 0;
		}
	}
}
