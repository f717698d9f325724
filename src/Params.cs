/*
 * Repeats the five floats of Parameters and their delta and max arrays, without the record arrays
 * or ints; the two types are separate, and nothing here converts between them.
 */
using System;

[Serializable]
public class Params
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
}
