// Stand-in for the original's hidden string store, which is not here. It decodes nothing:
// it(id) gives "it" + id, or the program's .config appSetting keyed by id, which holds only
// addresses on this machine.
using System.Configuration;

/// <summary>
/// The program's strings, by id.
/// </summary>
public static class ResourceStrings
{
	public static string it(int id)
	{
		string value = ConfigurationManager.AppSettings[id.ToString()];
		return value ?? "it" + id;
	}
}
