/*
 * Loads a database connection string from a ClassManager.Ini text file when the object is built,
 * and can write it back. The file is looked for first beside the executable, then under the common
 * application data folder, and saving uses the same order. Parsing only looks inside the
 * [Database] section and only keeps the CONNECTIONSTRING key.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace ClassManager
{
	/// <summary>
	/// Summary description for ConfigFile.
	/// </summary>
	public class ConfigFile
	{
		public string ConnectionString;
		public string Password;
		/// <summary>
		/// The file is read in the constructor, so the fields hold either the file's value or empty
		/// strings as soon as the object exists; a missing file leaves them empty and shows no
		/// message.
		/// </summary>
		public ConfigFile()
		{
			ConnectionString="";
			Password="";
			OpenConfigFile();
		}
		/// <summary>
		/// Any exception from the existence check counts as a missing file.
		/// </summary>
		private bool ExistConfigFile(string FileName)
		{
			try
			{
				return File.Exists(FileName);
			}
			catch(Exception )
			{
			}
			return false;
		}
		/// <summary>
		/// OpenConfigFile passes the key trimmed and upper-cased, so "ConnectionString " matches;
		/// every other key is ignored, and so is the Section argument.
		/// </summary>
		private bool SetConfigValue(string Section,string Key, string Value)
		{

			if (string.Compare(Key,"CONNECTIONSTRING")==0)
			{
				ConnectionString=Value;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Missing folder levels are created on the way; if that fails, the same full path is still
		/// returned and the caller's next step decides what happens.
		/// </summary>
		private string GetNewConfigFileName()
		{
			// get the path name
			string FileName = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData),"Lanlevik Data");
			try
			{
				if (!Directory.Exists(FileName) )
					Directory.CreateDirectory(FileName);
				FileName = Path.Combine(FileName,"SCLS");
				if (!Directory.Exists(FileName) )
					Directory.CreateDirectory(FileName);
				// build file name
				FileName =Path.Combine(FileName,"ClassManager.Ini");
			}
			catch(Exception )
			{
				FileName =Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData),"Lanlevik Data\\SCLS\\ClassManager.Ini");
			}
			return FileName;
		}
		private bool OpenConfigFile()
		{
			FileStream fs;
			StreamReader sr;
			bool DatabaseSection;
			string s;
			string Key;
			string Value;

			string FileName;
			try
			{
				FileName=System.Windows.Forms.Application.StartupPath + "\\ClassManager.Ini";
				if (!ExistConfigFile(FileName))
				{
					FileName =GetNewConfigFileName();
					if (!ExistConfigFile(FileName))
						return false;
				}
			}
			catch(Exception exc)
			{
				MessageBox.Show("Error - Wrong filepermission"+"\n\n"+exc.Message);
				return false;
			}

			try
			{
				fs = new FileStream(FileName,FileMode.Open,FileAccess.Read,FileShare.ReadWrite);
				sr = new StreamReader(fs);
			}
			catch(Exception exc)
			{
				MessageBox.Show("Error - Wrong filepermission"+"\n\n"+exc.Message);
				FileName =GetNewConfigFileName();
				
				return false;
			}

			DatabaseSection=false;
			Key="";
			Value="";
			while (sr.Peek() >-1)
			{
				s=sr.ReadLine();
				// Only the section name and the key are compared in upper case; the value keeps
				// its letter case.
				if (s.StartsWith("["))
				{
					DatabaseSection=false;
				}
				if (s.ToUpper().StartsWith("[DATABASE]"))
				{
					DatabaseSection=true;
				}
				if (DatabaseSection)
				{
					Key="";
					// Characters are copied one at a time up to the first '='. A line with no '='
					// becomes all key and an empty value, as the header "[Database]" does.
					while (s.Length>0)
					{
						if (s.StartsWith("="))
							break;
						Key=Key + s.Substring(0,1);
						s=s.Remove(0,1);
					}
					// The value keeps everything after the first '=' untrimmed, so
					// "ConnectionString = x" yields " x" with a leading space.
					if (s.StartsWith("="))
						Value=s.Substring(1);
					else
						Value="";
				}
				SetConfigValue("",Key.Trim().ToUpper(),Value);
			}
			fs.Close();
			return true;
		}
		public bool SaveConfigFile()
		{
			try
			{
				string FileName=System.Windows.Forms.Application.StartupPath + "\\ClassManager.Ini";
				if (!ExistConfigFile(FileName))
				{
					FileName =GetNewConfigFileName();
				}
				// if last file exist delete it.
				if (ExistConfigFile(FileName))
				{
					File.Delete(FileName);
				}
				FileStream fs;
				StreamWriter sw;
				fs = new FileStream(FileName,FileMode.Create,FileAccess.ReadWrite,FileShare.ReadWrite);
				sw = new StreamWriter(fs);
				sw.WriteLine("[Database]");
				sw.WriteLine("ConnectionString = " + ConnectionString);
				sw.Flush();
				sw.Close();
				fs.Close();
			}
			catch(Exception exc)
			{
				MessageBox.Show("Error"+"\n\n"+exc.Message);
				return false;
			}
			return true;
		}
	}
}
