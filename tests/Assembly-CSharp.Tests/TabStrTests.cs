using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using TabStr;
using Xunit;

public class TabStrTests
{
	// A sheet of its own in a temp folder, converted there (Run reads Configs/tbl_str.zip from the
	// working folder); returns the converter, its strFile holding the id lines.
	static TabConverter Convert(string dir)
	{
		Directory.CreateDirectory(Path.Combine(dir, "Configs"));
		File.WriteAllText(Path.Combine(dir, "sheet.tab"), "type\tname\tdesc\n1\tab\thello\nkey654\tskip\tskip\n2\tcd\tab\n");
		TabConverter tc = new TabConverter { sourceFile = Path.Combine(dir, "sheet"), debugFile = Path.Combine(dir, "sheet.txt") };
		tc.SetCell("name", "desc");
		tc.SetParse("name", "n");
		tc.SetParse("desc", "a", "b");
		ZipFile.Open(Path.Combine(dir, "Configs", "tbl_str.zip"), ZipArchiveMode.Create).Dispose();
		string cwd = Directory.GetCurrentDirectory();
		Directory.SetCurrentDirectory(dir);
		try
		{
			tc.Run();
		}
		finally
		{
			Directory.SetCurrentDirectory(cwd);
		}
		return tc;
	}

	static string TempDir()
	{
		return Directory.CreateTempSubdirectory("tabstr").FullName;
	}

	[Fact]
	public void ConvertersIdsReadBackTheirCellsThroughThePoolAndTheZip()
	{
		string dir = TempDir();
		TabConverter tc = Convert(dir);
		string[] ids = File.ReadAllLines(tc.strFile);
		Loader l = Loader.Load(tc.parseResFile);

		string[][] cells = { new[] { "ab", "hello" }, new[] { "cd", "ab" } };
		Assert.Equal(cells.Length, ids.Length);
		for (int i = 0; i < ids.Length; i++)
			Assert.Equal(cells[i], ids[i].Split('\t', StringSplitOptions.RemoveEmptyEntries).Select(id => l.GetStr(int.Parse(id))));
		// Each text's bucket holds a chain with its id, "ab" too, whose hash wraps past the sign bit.
		foreach (string text in new[] { "ab", "cd", "hello" })
			Assert.True(l.GetChainCount(l.FindStr(text)) > 1);

		string zipPath = Path.Combine(dir, "tables.zip");
		using (ZipArchive zip = ZipFile.Open(zipPath, ZipArchiveMode.Create))
			zip.CreateEntryFromFile(tc.strFile, "sheet.tbl");
		TabLoader t = new TabLoader();
		t.Load(zipPath, l);
		Assert.Equal(cells.Length, t.RowAmount);
		for (int i = 0; i < cells.Length; i++)
			Assert.Equal(cells[i], new[] { t.RowAt(i).GetCellValue(0), t.RowAt(i).GetCellValue(1) });

		tc.MakeDebug();
		Assert.Equal("\tab\thello\n\tcd\tab\n", File.ReadAllText(tc.debugFile));
		// The debug text goes beside the table, which keeps its ids.
		Assert.Equal(ids, File.ReadAllLines(tc.strFile));
	}
}
