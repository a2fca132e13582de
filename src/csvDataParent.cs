/*
 * Abstract base for configuration tables built from CSV text, ActivityConfig among them. It
 * declares row count, key access and value lookup by row number and column name, with parsed int
 * and float variants.
 */
using UnityEngine;


public abstract class csvDataParent            
{

    public abstract void print();
    public abstract string[] getKeyArray();
    public abstract string[][] getDataArray();
    public abstract int num();
    public abstract int keynum();
    public abstract string getKeyFromData(string _data);
    public abstract string get(int num, string typeName);
	public abstract int   getInt( int num, string typeName );
	public abstract float getFloat( int num, string typeName );


    //----------------
    //	private
    //----------------
    private int getTypeNum(string typeName)
    {
        // This helper is private, so subclasses cannot see it; ActivityConfig declares its own
        // public getTypeNum.
        return -1;
    }

}
