/*
 * Stores lists of MAdvSearchTemplateConfig as JSON text in a per-node INI file, kept under
 * defaultName with the same constant section string for both reads and writes. Load and Save each
 * resolve the file through GetConfigFilePath first, which creates the node's folder under the
 * shared config directory when it is missing. Load falls back to the caller's dv list when the
 * path or stored value is empty or any step throws. Save returns false on failure and logs the
 * exception.
 */
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;

namespace Prilarix.ExControl
{
	internal class AdvSearchTemplateConfigStore
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetConfigFilePath(long chNodeId)
		{
			// Each node id gets its own subfolder, e.g. id 42 becomes ConfigFileDirectory\42, so
			// nodes never share a file.
			string text = Path.Combine(Prilarix.Control.Config.ConfigFileDirectory, chNodeId.ToString());
			if (!Directory.Exists(text))
			{
				Directory.CreateDirectory(text);
			}
			return Path.Combine(text, lIJvZlOcXmxgXTeKFo.psuwlliliSSAGlytKe.YqsJL1TmoN(7886));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<MAdvSearchTemplateConfig> Load(string defaultName, long chNodeId, List<MAdvSearchTemplateConfig> dv = null)
		{
			try
			{
				string path = AdvSearchTemplateConfigStore.GetConfigFilePath(chNodeId);
				if (string.IsNullOrEmpty(path))
				{
					return dv;
				}
				MyIniFile myIniFile = new MyIniFile(path);
				if (myIniFile == null)
				{
					return dv;
				}
				// The empty default makes a missing key fall through to return dv instead of
				// deserialising.
				string text = myIniFile.ReadString(lIJvZlOcXmxgXTeKFo.psuwlliliSSAGlytKe.YqsJL1TmoN(7936), defaultName, string.Empty);
				if (string.IsNullOrEmpty(text))
				{
					return dv;
				}
				return MyJson.Deserialize<List<MAdvSearchTemplateConfig>>(text);
			}
			catch (Exception ex)
			{
				// Any failure, such as directory creation or malformed JSON, is logged and yields
				// dv, so no exception reaches the caller.
				ApAZNWaLHRhsjivkdv.dFYZYb6sMpyC6CZCkH.AaaQ5LlIkc.Error(lIJvZlOcXmxgXTeKFo.psuwlliliSSAGlytKe.YqsJL1TmoN(7958), ex);
				return dv;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool Save(string defaultName, long chNodeId, List<MAdvSearchTemplateConfig> dv)
		{
			bool result = false;
			try
			{
				string path = AdvSearchTemplateConfigStore.GetConfigFilePath(chNodeId);
				if (string.IsNullOrEmpty(path))
				{
					return false;
				}
				MyIniFile myIniFile = new MyIniFile(path);
				if (myIniFile == null)
				{
					return false;
				}
				string value = MyJson.SerializeObject(dv, string.Empty);
				myIniFile.WriteString(lIJvZlOcXmxgXTeKFo.psuwlliliSSAGlytKe.YqsJL1TmoN(7936), defaultName, value);
				return true;
			}
			catch (Exception ex)
			{
				ApAZNWaLHRhsjivkdv.dFYZYb6sMpyC6CZCkH.AaaQ5LlIkc.Error(lIJvZlOcXmxgXTeKFo.psuwlliliSSAGlytKe.YqsJL1TmoN(7988), ex);
				return result;
			}
		}
	}
}
