/*
 * Copies gamma settings from a dynamic API response into m_CtrlData, casting numeric entries to
 * int and turning coded modes into label strings.
 */
using System;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Security.Policy;

namespace Zalbevan.LanleTec
{	
    internal partial class CtrlDataManager
    {
        void UpdateGammaData(in dynamic GetAPIData)
        {
			try
			{
				// A null entry becomes 0 before the cast, so it stores 0 instead of throwing.
				m_CtrlData.blkGamma = (int)(GetAPIData["BlackGamma"] ?? 0);
				m_CtrlData.effect = (int)(GetAPIData["Effect"] ?? 0);
				m_CtrlData.lvl = (int)(GetAPIData["level"] ?? 0);
				m_CtrlData.offset = (int)(GetAPIData["Offset"] ?? 0);
				m_CtrlData.pattern = (int)(GetAPIData["Pattern"] ?? 0);
				m_CtrlData.patternFine = (int)(GetAPIData["PatternFine"] ?? 0);
				m_CtrlData.blackLevel = (int)(GetAPIData["BlackLevel"] ?? 0);
				
				// Only codes 0, 1 and 2 set a label; any other value leaves settings unchanged, as
				// in the two mappings below.
				if (GetAPIData["GammaMode"] == "0")
				{
					m_CtrlData.settings = "STANDARD";
				}
				else if (GetAPIData["GammaMode"] == "1")
				{
					m_CtrlData.settings = "STRAIGHT";
				}
				else if (GetAPIData["GammaMode"] == "2")
				{
				   m_CtrlData.settings = "PATTERN";
				}

				if (GetAPIData["BlackGammaRange"] == "0")
				{
					m_CtrlData.blackLevelRange = "LOW";
				}
				else if (GetAPIData["BlackGammaRange"] == "1")
				{
					m_CtrlData.blackLevelRange = "MID";
				}
				else if (GetAPIData["BlackGammaRange"] == "2")
				{
					m_CtrlData.blackLevelRange = "HIGH";
				}

				// Compared with numbers here, unlike the string codes above.
				if (GetAPIData["VisibilityEnhancer"] == 0)
				{
					m_CtrlData.visEnhance = "Off";
				}
				else if (GetAPIData["VisibilityEnhancer"] == 1)
				{
					m_CtrlData.visEnhance = "On";
				}
			}
			catch (Exception) {}
			// An exception ends the update quietly; fields assigned before it keep their new
			// values.
			return;
		}
	}
}
