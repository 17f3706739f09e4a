/*
 * Drives the game scripts through Level's Load, Click, Run and Touch, then checks positions,
 * flags, animator values, log output and what the scene list holds. Each test begins with Load,
 * but Time.time, coroutines left waiting and static flags such as Player.action,
 * geladeiraScript.carneCaiu and rinoController.ok carry over between tests, and several tests set
 * the flag they rely on before acting.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Level;

public class GameTests {
	[Fact]
	public void ClickWalksUnlessInElevator () {
		Load (2);
		Click (-20);
		// The player is placed at x -20, so after one click frame aimed there it is still at -20.
		Assert.Equal (-20, player.transform.position.x);
		Click (-15);
		Run (1);
		Assert.Equal (-15, player.transform.position.x, 3);
		Touch (Level.escada);
		Click (-5);
		Run (1);
		Assert.Equal (-15, player.transform.position.x, 3);
	}

	[Theory, InlineData (true), InlineData (false)]
	public void ElevatorRides (bool up) {
		Load (2);
		// One 0.1 second frame, so each behaviour's Start has run before the trigger arrives.
		Run (0.1f);
		Component lift = up ? Level.escada : elevador;
		var arrow = up ? Level.escada.seta : elevador.seta2;
		var door = GameObject.Find (up ? "elevetor1" : "elevetor2").GetComponent<SpriteRenderer> ();
		Touch (lift);
		Assert.True (arrow.activeSelf);
		Assert.NotNull (door.sprite);
		Player.action = true;
		if (up) Level.escada.subindoElevador (); else elevador.descerElevador ();
		Assert.Equal (up ? 11.07f : 0.9f, player.transform.position.y);
		Assert.Null (door.sprite);
		Assert.False (arrow.activeSelf || Player.action);
		Touch (lift);
		Touch (lift, false);
		Assert.False (arrow.activeSelf);
	}

	[Fact]
	public void FridgeDropsMeatForRhinoOnce () {
		// With id 0 the fridge option stays hidden; with id 2, below, it is shown.
		Load (0);
		Run (0.1f);
		Touch (geladeira);
		Assert.False (geladeira.opt.activeSelf);
		Load (2);
		Run (0.1f);
		Touch (geladeira);
		Assert.True (geladeira.opt.activeSelf);
		player.isAnimation = true;
		Run (0.1f);
		Assert.True (geladeira.anim.GetBool ("action"));
		Assert.NotNull (GameObject.Find ("rinoAction(Clone)"));
		Run (5);
		Assert.True (geladeiraScript.carneCaiu);
		Assert.DoesNotContain (Engine.scene, g => g.name == "rinoAction(Clone)");
		player.isAnimation = true;
		Run (5);
		// A second animation still leaves only one meat clone in the scene.
		Assert.Single (Engine.scene, g => g.name == "carne(Clone)");
	}

	[Fact]
	public void RhinoActionEndsAfterThreeSeconds () {
		Load (2);
		rinoController.ok = false;
		var rino = (GameObject) UnityEngine.Object.Instantiate (rinoAction);
		Run (2.5f);
		Assert.False (rinoController.ok || !rino.activeSelf);
		Run (1);
		Assert.True (rinoController.ok && !rino.activeSelf);
	}

	[Fact]
	public void DogEndsGameWithoutMeat () {
		Load (0);
		Click (-5);
		Run (1.5f);
		Assert.True (player.gameOver);
		Assert.InRange (player.transform.position.x, -10, -8.5f);
		Assert.False (dog.blood.activeSelf || dog.audio.isPlaying);
		Run (2);
		Assert.True (dog.blood.activeSelf && dog.audio.isPlaying && !dog.go.activeSelf);
		Run (1);
		Assert.True (dog.go.activeSelf && dog.isRestarting && !dog.blood.activeSelf);
		Load (2);
		Run (0.1f);
		geladeiraScript.carneCaiu = true;
		Click (-5);
		Run (2);
		Assert.False (player.gameOver);
		Assert.Equal (-5, player.transform.position.x, 3);
	}

	[Fact]
	public void CageRunsWaits () {
		var log = new StringWriter ();
		// The stub's Debug.Log writes to Console, so this captures the scripts' log lines.
		Console.SetOut (log);
		Load (2);
		Level.propriedades.jaula = true;
		Run (9.5f);
		Assert.Contains ("UI", log.ToString ());
		Assert.DoesNotContain ("AI", log.ToString ());
		Run (1);
		Assert.Contains ("AI", log.ToString ());
	}
}
