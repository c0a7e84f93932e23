/*
 * Keeps one delegate per game event. Pause and Resume set the static IsPaused and then run the
 * handlers registered for that event. Defeated marks the round as lost and then pauses, so Pause
 * handlers run as well.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public enum GameEvent{
	Pause,
	Resume
}

public class Notification{
	public GameEvent gameEvent;
}

public class GameManager : MonoBehaviour{
	public static GameManager Instance;
	public static bool IsPaused;
	public bool IsDefeated;

	Dictionary<GameEvent, Action<Notification>> handlers = new();

	void Awake(){
		Instance = this;
	}

	public void RegisterNotification(GameEvent gameEvent, Action<Notification> handler){
		// Removing and then adding keeps a handler that is registered twice to one copy. On the
		// first registration, null minus the handler is null, and null plus the handler is the
		// handler.
		handlers[gameEvent] = handlers.GetValueOrDefault(gameEvent) - handler + handler;
	}

	public void Pause(){
		Post(GameEvent.Pause);
	}

	public void Resume(){
		Post(GameEvent.Resume);
	}

	void Post(GameEvent gameEvent){
		// IsPaused changes before the handlers run, so the handlers already see the new state.
		IsPaused = gameEvent == GameEvent.Pause;
		handlers.GetValueOrDefault(gameEvent)?.Invoke(new Notification{ gameEvent = gameEvent });
	}

	public void Defeated(){
		IsDefeated = true;
		Pause();
	}
}
