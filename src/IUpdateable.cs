/*
 * Declares enter, step-numbered execute and exit hooks, plus per-frame update hooks.
 */
using UnityEngine;

public interface IUpdateable {
	
	void Enter();
	void Execute(int aStep);
	void Exit();

	void OnUpdate();
	void OnLateUpdate();
}
