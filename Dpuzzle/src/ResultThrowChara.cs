using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using Dpuzzle;

/// <summary>
/// ガチャや宝箱を投げるキャラ
/// </summary>
public class ResultThrowChara : MonoBehaviour
{
	/// <summary>
	/// 配達状態
	/// </summary>
	public const string StateDeliver = "Deliver";
	/// <summary>
	/// 待機状態
	/// </summary>
	public const string StateIdle = "Idle";
	/// <summary>
	/// 投げる状態
	/// </summary>
	public const string StateThrow = "Throw";
	/// <summary>
	/// 離脱状態
	/// </summary>
	public const string StateLeave = "Leave";

	/// <summary>
	/// ガチャや宝箱を持たせるキー
	/// </summary>
	public const string FollowJointName = "Spine1Top";

	/// <summary>
	/// target joint
	/// </summary>
	private Transform followJoint;

	private Transform trans;
	private Animator animator;
	private CharaModelFaceControl faceControl;

	/// <summary>
	/// 物を持っているか
	/// </summary>
	private List<GameObject> haveObj = new List<GameObject>(2);
	/// <summary>
	/// 物が持っている演出
	/// </summary>
	private List<GameObject> innerEffectObj = new List<GameObject>(2);

	/// <summary>
	/// キャッシュトランス
	/// </summary>
	public Transform CachedTransform
	{
		get { return trans; }
	}

	/// <summary>
	/// followJointの公開
	/// </summary>
	public Transform FollowJoint
	{
		get { return followJoint; }
		private set { followJoint = value; }
	}

	/// <summary>
	/// 初期化
	/// </summary>
	/// <param name="animatorController">Animator controller.</param>
	/// <param name="scale">Scale.</param>
	/// <param name="layer">Layer.</param>
	public void Initialize(RuntimeAnimatorController animatorController, float scale, int layer = 5)
	{
		// The default 5 is Unity's built-in UI layer.
		gameObject.SetLayerRecursively(layer);
		trans = transform;
		// Scales below 1 are raised to 1: 0.5 becomes 1, and 2 stays 2.
		trans.localScale = Constant.VECTOR3_ONE * Mathf.Max(1f, scale);	// 1.f以下で小さくならないように
		trans.localRotation = Quaternion.AngleAxis(180f, Vector3.up);

		// Transform.Find with a plain name searches direct children only. On a miss held objects
		// are parented to null, the scene root.
		followJoint = this.transform.Find(FollowJointName);

		animator = GetComponent<Animator>();
		animator.runtimeAnimatorController = animatorController;

		faceControl = gameObject.GetComponent<CharaModelFaceControl>();
		faceControl.SetUp();
	}

	/// <summary>
	/// 物を持つ処理
	/// </summary>
	public void HaveItObj(GameObject obj, GameObject effect)
	{
		Transform objTrans = obj.transform;
		objTrans.parent = followJoint;
		// Each held object sits 0.03 above the previous one: 0, 0.03, 0.06.
		objTrans.localPosition = new Vector3(0f, 0.03f * haveObj.Count, 0f);
		objTrans.localScale = Constant.VECTOR3_ONE;

		// Effects share their index with haveObj only while every object so far came with an
		// effect. Throw looks them up by the same index.
		if (null != effect)
		{
			effect.transform.parent = objTrans;
			effect.transform.localPosition = Dpuzzle.Constant.VECTOR3_ZERO;
			// Kept hidden until its object is thrown.
			effect.SetActive(false);
			innerEffectObj.Add(effect);
		}

		obj.SetActiveCheck(true);
		obj.SetLayerRecursively(gameObject.layer);
		haveObj.Add(obj);
	}

	/// <summary>
	/// アニメーションの再生要求
	/// </summary>
	/// <param name="stateName">State name.</param>
	public void Play(string stateName)
	{
		animator.Play(stateName);
	}

	/// <summary>
	/// 再生確認
	/// </summary>
	/// <returns><c>true</c> : 再生中 or 再生時間が終わっていない<c>false</c> : 再生終了 or 再生時間が終わった</returns>
	public bool IsPlaying(string stateName = "")
	{
		AnimatorStateInfo stateInfo = animator.GetCurrentAnimatorStateInfo(0);
		if (!string.IsNullOrEmpty(stateName) && !stateInfo.IsName(stateName))
			return false;

		// The state counts as playing until its first loop ends. A looping state reads finished
		// after one cycle, and a different state name, including one mid-transition, returns
		// false.
		return stateInfo.normalizedTime < 1f;
	}

	/// <summary>
	/// 物を投げる処理
	/// </summary>
	public void Throw(int index, Vector3 targetPos, Transform newParent, System.Action onComplete)
	{
		// Reparented first so that targetPos is in newParent's local space.
		haveObj[index].transform.parent = newParent;

		// Moves for 0.5s after a 0.25s delay. onComplete must not be null, and it runs before the
		// object hides, so IsCompleteThrow is still false inside it.
		haveObj[index].transform.DOLocalMove(targetPos, .5f).OnComplete(() => {
			onComplete();
			haveObj[index].SetActive(false);
		}).SetDelay(.25f);

		if (index < innerEffectObj.Count)
			innerEffectObj[index].gameObject.SetActive(true);
	}

	/// <summary>
	/// 持ち物を投げ終わっているかどうか
	/// </summary>
	/// <returns></returns>
	public bool IsCompleteThrow()
	{
		// An empty list counts as finished.
		for (int i = 0, imax = haveObj.Count; i < imax; ++i)
		{
			if (haveObj[i].activeSelf)
				return false;
		}
		return true;
	}
}
