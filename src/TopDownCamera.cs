/*
 * Keeps the camera above the target at a fixed height each frame, and moves each layer against the
 * camera's movement by a share that halves per layer to create parallax.
 */
using UnityEngine;

public class TopDownCamera : MonoBehaviour
{
	public Transform target;
	public Transform[] layers;

	private void LateUpdate()
	{
		if (target == null)
		{
			return;
		}

		// XとZの座標だけ、ターゲットと同じにする
		var newPosition = target.position;
		// カメラの高さを固定しておく
		newPosition.y = 10;

		// カメラの移動差分を求める
		var diff = newPosition - transform.position;
		transform.position = newPosition;

		var divide = 2;

		// 各レイヤー毎に、視点を移動させて遠近感を作る
		foreach (var l in layers)
		{
			// 視点の移動先座標を、遠いほど小さくする
			l.Translate(-diff / divide);

			// （1/2, 1/4, 1/8、となるように）
			divide *= 2;
		}
	}
}
