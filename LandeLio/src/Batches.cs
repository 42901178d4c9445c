/*
 * Keeps every batch in memory, each backed by its own .bch file in FormMain.AppDataFolder, and
 * lets callers work on batches by name. The list is filled on first use of Batches by loading each
 * .bch file found. After that, NewBatch, Rename, Delete and DeleteAll change the list and the
 * files together. A file's first line holds ';' and the batch name, and each later line holds one
 * job. Names are compared ignoring case, and the first match wins.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Threading;

namespace LandeLio
{

	public static class Batches
	{
		static List<Batch> batches;

		/// <summary>
		/// Runs before the first use of Batches, so AppDataFolder must exist by then; a file that
		/// fails to parse still adds an entry.
		/// </summary>
		static Batches()
		{
			batches = new List<Batch>();

			// Search for .bch files

			DirectoryInfo _di = new DirectoryInfo(FormMain.AppDataFolder);
			FileInfo[] fis = _di.GetFiles("*.bch");
			Batch _b;
			foreach (FileInfo fi in fis)
			{
				_b = new Batch(Batch.BatchType.LoadFromFile, fi.FullName);
				batches.Add(_b);
			}
		}

		/// <summary>
		/// No duplicate check happens here; UniqueBatchName applies the same case-insensitive rule.
		/// </summary>
		public static void NewBatch(string BatchName)
		{
			Batch _b = new Batch(Batch.BatchType.NewBatch, BatchName);
			batches.Add(_b);
		}

		public static int Count
		{
			get { return batches.Count; }
		}

		public static string[] AllNames
		{
			get
			{
				// Names are joined with '\r', the trailing separator is trimmed, then the string
				// is split and sorted ignoring case: "b","A" gives "b\rA\r", then {"A","b"}. An
				// empty list returns an empty array instead of one empty name.
				string allnames = string.Empty;
				foreach (Batch _b in batches)
				{
					allnames += _b.Name + "\r";
				}
				
				if (allnames == string.Empty)
				{
					return new string[0];
				}
				
				allnames = allnames.Trim();
				
				string[] names = allnames.Split('\r');
				Array.Sort(names, StringComparer.InvariantCultureIgnoreCase);
				return names;
			}
		}

		public static void Delete(string batchName)
		{
			for (int i = 0; i < batches.Count; i++)
			{
				if (string.Compare(batches[i].Name, batchName, true) == 0)
				{
					batches[i].Delete();
					batches.RemoveAt(i);
					return;
				}
			}
		}

		public static void DeleteAll()
		{
			// Walks backwards so RemoveAt does not shift entries still to be visited.
			for (int i = batches.Count - 1; i >= 0; i--)
			{
				batches[i].Delete();
				batches.RemoveAt(i);
			}
		}

		public static void Rename(string oldBatchName, string newBatchName)
		{
			foreach (Batch _b in batches)
			{
				if (string.Compare(_b.Name, oldBatchName, true) == 0)
				{
					_b.Name = newBatchName;
					break;
				}
			}
		}

		public static Batch GetBatch(string batchName)
		{
			for (int i = 0; i < batches.Count; i++)
			{
				if (string.Compare(batches[i].Name, batchName, true) == 0)
				{
					return batches[i];
				}
			}
			return null;
		}

		public static bool UniqueBatchName(string batchName)
		{
			for (int i = 0; i < batches.Count; i++)
			{
				if (string.Compare(batches[i].Name, batchName, true) == 0)
				{
					return false;
				}
			}
			return true;
		}
	}

	public class Batch
	{
		public enum BatchType
		{
			LoadFromFile, NewBatch
		}

		private static Random random = new Random();
		private const string FileExtension = ".bch";
		public const string FileMask = "*.bch";
		
		// Populated when batch is loaded from file or when batch is created
		private string fullFilename;
		private string name;

		// Populated only when batch is loaded from file
		List<Job> jobs = new List<Job>();

		public Batch(BatchType Operation, string Parameter2)
		{
			if (Operation == BatchType.LoadFromFile)
			{
				// Parameter2 is the filename with full path
				fullFilename = Parameter2;
				LoadBatchFromFile();
			}
			else
			{
				// Parameter2 is the batch name
				fullFilename = GenerateUniqueFilename();

				name = Parameter2;

				if (File.Exists(fullFilename))
				{
					DeleteFile(fullFilename);
				}

				StreamWriter writer = new StreamWriter(fullFilename, false, Encoding.UTF8);
				writer.WriteLine(";" + name);
				writer.Flush();
				writer.Close();
			}
		}

		public string Name
		{
			get { return name; }
			set {
					// RenameBatchFile copies the lines on disk, not the in-memory jobs; unsaved
					// jobs reach the new file only on the next SaveToFile.
					RenameBatchFile(value);
					name = value;
				}
		}

		public void Delete()
		{
			DeleteFile(fullFilename);
		}

		/// <summary>
		/// On the first failure it forces a garbage collection and waits 500 ms before a final
		/// attempt whose error is ignored; success is judged by whether the file still exists.
		/// </summary>
		private void DeleteFile(string filename)
		{
			try
			{
				File.Delete(filename);
			}
			catch
			{
				System.GC.Collect();
				Thread.Sleep(500);
				
				try
				{
					File.Delete(filename);
				}
				catch
				{

				}
			}
			if (File.Exists(filename))
			{
				AppLog.Message(AppLog.Target.Log, AppLog.Level.Error, "Batch Class: Unable to delete file ({0}).", filename);
			}
		}
		private string FetchBatchName()
		{
			try
			{
				StreamReader reader = new StreamReader(fullFilename, Encoding.UTF8);
				string line = reader.ReadLine();
				reader.Close();
				if (line.Length > 1 || line[0] == ';')
				{
					string _s = line.Substring(1);
					return _s.Trim();
				}
				else
				{
					return "";
				}
			}
			catch
			{
				return "";
			}
		}

		/// <summary>
		/// The new file is written before the old one is deleted, and fullFilename changes last, so
		/// an exception while reading or writing leaves the batch on its old file.
		/// </summary>
		private string RenameBatchFile(string newName)
		{
			try
			{
				StreamReader reader = new StreamReader(fullFilename, Encoding.UTF8);
				reader.ReadLine();
				string oldData = reader.ReadToEnd();
				reader.Close();

				string newFilename = GenerateUniqueFilename();

				StreamWriter writer = new StreamWriter(newFilename, false, Encoding.UTF8);
				writer.WriteLine(";" + newName);
				writer.Write(oldData);
				writer.Flush();
				writer.Close();

				DeleteFile(fullFilename);

				name = newName;
				fullFilename = newFilename;
			}
			catch
			{
				return "";
			}
			return "";
		}


		/// <summary>
		/// Each line after the header goes to ProcessLine numbered from 2; any exception stops
		/// reading silently and keeps the jobs read so far.
		/// </summary>
		private void LoadBatchFromFile()
		{
			int lineNo = 0;
			string line;

			try
			{
				StreamReader reader = new StreamReader(fullFilename, Encoding.UTF8);
				line = reader.ReadLine();
				lineNo++;
				if (line.Length > 1 || line[0] == ';')
				{
					string _s = line.Substring(1);
					name = _s;
				}
				else
				{
					name = "???";
				}

				while ( (line = reader.ReadLine()) != null )
				{
					lineNo++;
					ProcessLine(line, lineNo);
				}
				reader.Close();
			}
			catch { }
		}

		/// <summary>
		/// Lines with fewer than five '|' fields, or with a non-integer among the first five, are
		/// dropped silently. Fields after the fifth are joined back with '|', so "1|2|3|4|5|a|b"
		/// gives the record "a|b", and exactly five fields give "".
		/// </summary>
		private void ProcessLine(string line, int lineNo)
		{
			line = line.Trim();

			int categoryIndex;
			int buttonIndex;
			int quantity;
			int format;
			int printer;

			string[] substrings = line.Split('|');
			if (substrings.Length < 5)
			{
				return;
			}
			
			bool ok = ConvertToInt(substrings[0].Trim(), out categoryIndex);
			if (!ok)
			{
				return;
			}

			ok = ConvertToInt(substrings[1].Trim(), out buttonIndex);
			if (!ok)
			{
				return;
			}

			ok = ConvertToInt(substrings[2].Trim(), out quantity);
			if (!ok)
			{
				return;
			}

			ok = ConvertToInt(substrings[3].Trim(), out format);
			if (!ok)
			{
				return;
			}

			ok = ConvertToInt(substrings[4].Trim(), out printer);
			if (!ok)
			{
				return;
			}

			int numberOfRemainingSubstrings = substrings.Length - 5;
			string prodDataRecord = "";
			int i;
			for (i=1; i <= numberOfRemainingSubstrings; i++)
			{
				prodDataRecord += substrings[4 + i];
				if (i < numberOfRemainingSubstrings)
				{
					prodDataRecord += '|';
				}
			}

			Job newJob = new Job(categoryIndex, buttonIndex, quantity, format, printer, prodDataRecord);
			jobs.Add(newJob);
		}

		private bool ConvertToInt(string strValue, out int intValue)
		{
			try
			{
				intValue = Convert.ToInt32(strValue);
				return true;
			}
			catch
			{
				intValue = 0;
				return false;
			}
		}

		/// <summary>
		/// A 14-digit local timestamp plus a zero-padded random 0–99999 (42 becomes "00042")
		/// separates batches made in the same second; existing files are not checked.
		/// </summary>
		private string GenerateUniqueFilename()
		{
			string autoName = FormMain.AppDataFolder + "\\";
			autoName += DateTime.Now.ToString("yyyyMMddHHmmss");
			autoName += string.Format("{0:00000}", random.Next(0, 100000));
			autoName += FileExtension;
			return autoName;
		}

		public void AddJob(int Category, int Button, int Quantity, int Format, int Printer, string ProdDataRecord)
		{
			Job _job = new Job(Category, Button, Quantity, Format, Printer, ProdDataRecord);
			jobs.Add(_job);
		}

		public int JobCount
		{
			get { return jobs.Count; }
		}

		/// <summary>
		/// An out-of-range index gives null here, whereas DeleteJob lets List.RemoveAt throw.
		/// </summary>
		public Job GetJob (int index)
		{
			if (index >= 0 && index < jobs.Count)
			{
				return jobs[index];
			}
			return null;
		}

		public void DeleteJob(int jobIndex)
		{
			jobs.RemoveAt(jobIndex);
		}

		/// <summary>
		/// Jobs are cleared first because LoadBatchFromFile only appends; the name is re-read too.
		/// </summary>
		public void ReloadFromFile()
		{
			jobs.RemoveRange(0, jobs.Count);
			LoadBatchFromFile();
		}

		public void SaveToFile()
		{
			StreamWriter writer = new StreamWriter(fullFilename, false, Encoding.UTF8);
			
			writer.WriteLine(";" + name);
			foreach (Job job in jobs)
			{
				job.Write(writer);
			}

			writer.Flush();
			writer.Close();
		}
	}
}
