/*
 * Logs each call of generateData as a CSV row. Awake seeds an in-memory row list with the header.
 * Each call then adds one row of counter, object name and current time to that list, and appends
 * the row to data.csv under Application.dataPath.
 */
using System.IO;
using System.Text;
using UnityEngine;
using System;
using System.Collections.Generic;

public class Data : Dice {

    public int dataclick;

    List<string[]> rowData = new List<string[]>();

    private void Awake()
    {
        string[] rowDataTemp = new string[4];
        rowDataTemp[0] = "ID";
        rowDataTemp[1] = "Name";
        rowDataTemp[2] = "Clicks";
        rowDataTemp[3] = "Time";
        rowData.Add(rowDataTemp);
    }

    /// <summary>
    /// Each call adds a row and writes it, output[dataclick]. The first call writes the header
    /// before the row with ID 0.
    /// </summary>
    public void generateData()
    {
        dataclick++;

        string[] rowDataTemp = new string[4];
        // ID is the count before this call and Clicks is the count after it, so the third call
        // writes ID 2 and Clicks 3.
        rowDataTemp[0] = string.Empty + (dataclick - 1);
        rowDataTemp[1] = name;
        rowDataTemp[2] = string.Empty + dataclick;
        rowDataTemp[3] = string.Empty + DateTime.Now;
        rowData.Add(rowDataTemp);

        string[][] output = new string[rowData.Count][];

        for (int i=0; i<rowData.Count; i++)
        {
            output[i] = rowData[i];
        }

        string delimiter = ",";
        StringBuilder sb = new StringBuilder();
        // With dataclick starting at 0, a new instance writes the header on its first call even
        // when data.csv already holds rows from earlier runs, because the file is appended to
        // rather than replaced.
        if (dataclick == 1)
        {
            sb.AppendLine(string.Join(delimiter, output[0]));
        }
        sb.AppendLine(string.Join(delimiter, output[dataclick]));

        string filePath = getPath();
        // File.AppendText creates the file if it is missing, and the writer is flushed and closed
        // within each call, so no handle stays open between calls.
        StreamWriter outStream = File.AppendText(filePath);
        outStream.Write(sb);
        outStream.Flush();
        outStream.Close();


    }
  
    string getPath()
    {
        return Application.dataPath + "/data.csv";
    }


}
