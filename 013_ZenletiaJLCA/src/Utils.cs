/*
 * Writes text files. WriteProfilingResults appends to a file or creates it, while the debug pair
 * first truncates a file and remembers its name, then appends lines to it. Each call opens and
 * closes its own writer.
 */
namespace Zenletia.JLCA
{
	/// <summary>
	/// Summary description for Utils.
	/// </summary>
	public class Utils
	{
		private static string FileName;
		private static System.IO.StreamWriter NewFile;
		public Utils(){}

		public static int WriteProfilingResults( string FileName, string ProfilingResults)
		{
			System.IO.StreamWriter SW;
			if(System.IO.File.Exists(FileName))
				SW = System.IO.File.AppendText(FileName);
			else
				SW =  System.IO.File.CreateText(FileName);
			SW.Write(ProfilingResults);
			SW.Close();

			return 0;
		}

		public static int InitDebugFile(string Name) 
		{
			FileName = Name;
			NewFile = System.IO.File.CreateText(Name);
			NewFile.Close();
			return 0;
		}

		public static int AppendDebugFile ( string Line)
		{
			// Relies on the static FileName set by InitDebugFile, and closes the writer after
			// every line.
			NewFile = System.IO.File.AppendText(FileName);
			NewFile.WriteLine(Line);
			NewFile.Close();
			return 0;
		}
	}
}
