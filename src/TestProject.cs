/*
 * Holds a nested console routine that sorts a fixed integer array into ascending order and prints
 * each value on its own line.
 */
using UnityEngine;

public class TestProject : MonoBehaviour {

    class Program
    {
        static void Main(string[] args)
        {
            int[] i = new int[] { 5, 78, 68, 987, 5, 3, 6, 4 };
            System.Array.Sort(i);
            for (int w = 0; w < i.Length; w++)
            {
                System.Console.WriteLine(i[w]);
            }
            // Blocks until a line of input arrives.
            System.Console.ReadLine();
        }
    }
}
