using System.IO;
using System.Text;

/// <summary>
/// Base for the config readers. Every derived reader expects a label in column 0 and an integer in
/// column 1 of each line.
/// </summary>
public class CSVReader
{
    /// <summary>
    /// Liest eine CSV-Datei im angegebenen Pfad ein
    /// </summary>
    /// <param name="path">Pfad der CSV Datei</param>
    /// <returns>Eingelesene CSV als Tabelle in Form von String-Array[Zeile][Spalte]</returns>
    public static string[][] readCSV(string path)
    {
        if (File.Exists(path))
        {
            // Encoding.Default depends on the platform, so umlauts in the files may decode
            // differently between systems. Every line becomes a row, including blank ones.
            string[] content = File.ReadAllLines(path, Encoding.Default);
            string[][] splitContent = new string[content.Length][];

            for (int i = 0; i < content.Length; i++)
            {
                // A line without ';' yields a single column, so a later access to [1] on it throws
                // IndexOutOfRangeException.
                splitContent[i] = content[i].Split(';');
            }

            return splitContent;
        }

        // A missing file is logged first and then thrown, so the caller gets no partial table.
        Deb.LogFehler("FileNotFoundException: " +path);
        throw new FileNotFoundException();
    }
}
