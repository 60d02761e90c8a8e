/*
 * Custom control that takes properties from a string dictionary, a title, a clear and a string
 * value, and returns its value as JwReturnData.
 */
using System.Collections.Generic;
using Prilarix.ExControl.Models;
namespace Prilarix.ExControl.Interface
{
	public interface IJwCustomControl
	{
		void SetProperty(Dictionary<string, string> aValue);

		void MuiltyValue();

		void SetTitle(string aTitle);

		void SetClear();

		void SetValue(string aValue);

		JwReturnData GetValue();
	}
}
