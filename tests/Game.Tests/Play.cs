using System.Reflection;
using System.Runtime.CompilerServices;
using Host;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game afresh as the host does, with no saved progress and every static of the game
/// and the engine stand-in back at its first value, and plays typed commands against it.
/// </summary>
public abstract class Play : IDisposable
{
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	static readonly List<(FieldInfo field, object value)> first = typeof(player).Assembly.GetTypes()
		.Where(t => !t.IsDefined(typeof(CompilerGeneratedAttribute)) && !t.IsGenericTypeDefinition)
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
		.Where(f => !f.IsLiteral && !f.IsInitOnly)
		.Select(f => (f, f.GetValue(null))).ToList();

	protected Play()
	{
		foreach (var (field, value) in first)
		{
			field.SetValue(null, value);
			value?.GetType().GetMethod("Clear", Type.EmptyTypes)?.Invoke(value, null);
		}
		File.Delete("PlayerPrefs.txt");
		Console.SetOut(output);
		Program.Boot();
	}

	public void Dispose()
	{
		Console.SetOut(console);
		Assert.DoesNotContain("Exception in ", Log);
	}

	protected string Log => output.ToString();

	protected static string Scene => Application.loadedLevelName;

	protected static player Car => GameObject.Find("car").GetComponent<player>();

	protected static void Do(params string[] commands)
	{
		foreach (var command in commands) Program.Command(command);
	}

	/// <summary>What the `screen` command prints now.</summary>
	protected string Screen()
	{
		var from = output.GetStringBuilder().Length;
		Do("screen");
		return output.ToString().Substring(from);
	}

	/// <summary>The middle of what `screen` shows under that name: a picture, a renderer or a GUI item's text.</summary>
	protected Vector2 At(string name)
	{
		var line = Screen().Split('\n').Select(l => l.TrimEnd()).First(l => l.StartsWith(name + " ") || l.EndsWith(" " + name));
		var n = line.Split(' ').Skip(1).Take(4).Select(w => float.TryParse(w, out var f) ? f : 0).ToArray();
		return n[2] == 0 ? new Vector2(n[0], n[1]) : new Vector2(n[0] + n[2] / 2, n[1] + n[3] / 2);
	}

	protected void Tap(string name)
	{
		var at = At(name);
		Do($"click {at.x} {at.y}");
	}
}
