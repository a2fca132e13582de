/*
 * Asset type that stores a CSV file's raw bytes.
 */
using UnityEngine;

public class CsvData : ScriptableObject
{
    public byte[] content;
}
