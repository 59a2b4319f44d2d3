using System;
using System.IO;
using System.Linq;
using System.Reflection;
using ChartboostSDK;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;
using Object = UnityEngine.Object;

// The engine's and the SDKs' state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on a fresh engine: no object, posted answer or SDK state is left from the one before,
// and what the scripts and stand-ins print is kept.
public abstract class Session : IDisposable {
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected Session(){
		GameObject.all.ToList().ForEach(Object.Destroy);
		PlayerLoop.posted.Clear();
		Time.timeScale = 1;
		foreach(Type sdk in new[]{ typeof(CBExternal), typeof(Advertisement), typeof(HeyzapAds), typeof(AdColony), typeof(WPresage) }){
			foreach(FieldInfo field in sdk.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsInitOnly && !f.IsLiteral)){
				field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
			}
		}
		Console.SetOut(output);
	}

	protected string Output => output.ToString();

	public void Dispose() => Console.SetOut(console);

	// The example host started in that mode, fed those lines as standard input.
	protected static void Play(int mode, params string[] lines){
		Host.Start(mode);
		Feed(lines);
	}

	protected static void Feed(params string[] lines){
		foreach(string line in lines){
			Assert.True(Host.Command(line), line);
		}
	}
}
