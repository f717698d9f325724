/*
 * Serializable data holder with no behaviour: Parameters pairs five float values with a delta and
 * a max float array each, and adds Level, Car, Update and Inapp record arrays plus two ints.
 */
using System;

[Serializable]
public class Parameters
{
    public float motor;
    public float rotate;
    public float tieres;
    public float suspension;
    public float gas;

    public float[] delta_motor;
    public float[] delta_rotate;
    public float[] delta_tieres;
    public float[] delta_suspension;
    public float[] delta_gas;

    public float[] max_motor;
    public float[] max_rotate;
    public float[] max_tieres;
    public float[] max_suspension;
    public float[] max_gas;

    public Level[] levels;
    public Car[] cars;
    public Update[] updates;
    public int interval;
    public int analityc;
    public Inapp[] inapp;


}
[Serializable]
public class Level
{
    public string name;
    public int cost;
}
[Serializable]
public class Car
{
    public string name;
    public int cost;
}
[Serializable]
public class Update
{
    public int[] cost;
}
/// <summary>
/// Declares no fields, so a serialized Inapp carries no data.
/// </summary>
[Serializable]
public class Inapp
{
}
