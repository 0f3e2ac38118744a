// Stand-in for the Android side of the game (its activity, for device and billing) behind
// AndroidJavaClass and AndroidJavaObject. "exit" ends the game: the frame loop stops. "order"
// records and prints the order and answers unpaid: no purchase callback is sent. Only a test's
// own call to SetPaidForTest makes it pay; then it sends "true" to the purchase callback of the
// code, as the Android side does with UnitySendMessage.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class AndroidActivity
	{
		static readonly Dictionary<string, string[]> callbacks = new Dictionary<string, string[]>
		{
			{ "5136147", new[] { "Untiy_paodan", "BuyDaoDan" } },
			{ "5136148", new[] { "Untiy_danqi", "BuyDanQi" } },
			{ "5136149", new[] { "Untiy_xinshou", "OnBuyXinshou" } },
			{ "5136150", new[] { "Untiy_jishu", "OnBuyJiShu" } },
			{ "5136151", new[] { "Untiy_Car", "OnBuyBSJ" } },
			{ "5136152", new[] { "Untiy_Car", "OnBuyHM" } },
			{ "5136153", new[] { "Untiy_Car", "OnBuyR8" } },
			{ "5136154", new[] { "Untiy_Car", "OnBuyLBJN" } },
			{ "5136156", new[] { "OneFenQian", "OnBuyLibao" } },
		};
		static bool paid;

		/// <summary>The codes of the orders placed, in order.</summary>
		public static readonly List<string> Orders = new List<string>();

		/// <summary>For tests only: the orders that follow are paid.</summary>
		public static void SetPaidForTest(bool pays) { paid = pays; }

		internal static void Reset()
		{
			paid = false;
			Orders.Clear();
		}

		internal static void Order(string code, string product)
		{
			Orders.Add(code);
			Console.WriteLine("order " + code + " " + product + ": " + (paid ? "paid" : "unpaid"));
			string[] callback;
			if (paid && callbacks.TryGetValue(code, out callback))
				Engine.SendToType(callback[0], callback[1], "true");
		}
	}

	public class AndroidJavaObject : IDisposable
	{
		public void Call(string methodName, params object[] args)
		{
			if (methodName == "exit")
				Engine.Exit();
			else if (methodName == "order")
				AndroidActivity.Order((string)args[0], (string)args[1]);
		}

		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) { }

		/// <summary>"currentActivity" gives the activity.</summary>
		public T GetStatic<T>(string fieldName) where T : AndroidJavaObject, new() { return new T(); }
	}
}
