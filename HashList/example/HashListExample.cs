/*
 * Stores two values under "a" and one under "b". It then removes only the value 1 from "a" and
 * then the whole key "b", printing the lists and Count after each step.
 */
using System;

namespace HashList
{
	/// <summary>
	/// HashList の使い方の例: 1つのキーに複数の値を持たせ、値とキーを取り除く。
	/// </summary>
	public static class HashListExample
	{
		public static void Main()
		{
			HashList<string, int> list = new HashList<string, int>();
			list.Add("a", 1);
			list.Add("a", 2);
			list.Add("b", 3);
			Console.WriteLine("a: " + string.Join(", ", list["a"]) + " / b: " + string.Join(", ", list["b"]) + " / Count " + list.Count);
			list.Remove("a", 1);
			Console.WriteLine("Remove(a, 1) -> a: " + string.Join(", ", list["a"]) + " / Count " + list.Count);
			list.Remove("b");
			Console.WriteLine("Remove(b) -> Count " + list.Count);
		}
	}
}
