/*
 * Plays the lineage showcase for an effect whose row has a non-zero xuetong value. It downloads an
 * effect prefab and, at normal combat speed with effects allowed, also a picture and a plate. It
 * then shows the plate, attaches the effect to the source fighter, and grows a translucent copy of
 * the fighter before clearing everything up. Each download is waited on for at most 10 seconds, or
 * until its failure callback runs. Play runs _Play as a coroutine and sets state 2 when it
 * completes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Logic.LPC;

public class LineageAction : IAction {
    const string actionName = "lineage";
    int effectId;

    public LineageAction() {
    }

    public override string GetName() 
    {
	return actionName;
    }

    static public LineageAction New(int effectId)
    {
        LineageAction sa = new LineageAction();
        sa.effectId = effectId;
        return sa;
    }

    public override void Play()
    {
        state = 1; // playing
        Coroutine.DispatchService(_Play(), null,
                                  () => {
                                      state = 2; // end
                                  }, string.Empty);
    }

    public override void Abort()
    {
        state = 2; // end
    }

    IEnumerator _Play() {
		GameObject effectPrefab = null;
        var row = EffectM.GetEffect(effectId);
		int xuetong;
        if (row != null && (xuetong = row.Query<int>("xuetong")) != 0) {
			// One flag is shared by all three downloads, so after any failure the later waits stop
			// at once.
			bool fail = false;

            ResourceCtr.DownLoad("EffectPrefabs/xuetongjiEffect", (prefab) => {
				effectPrefab = prefab as GameObject;
			}, (prefab) => {
				fail = true;
			}, ResourceCtr.PRIORITY.HIGHT);
            float now = Time.time;
            while (effectPrefab == null && (Time.time - now < 10 && !fail)) {
				yield return null;
			}
            Texture texturePrefab = null;
            GameObject platePrefab = null;
            GameObject plate = null;
            // The picture and plate are skipped when combat runs sped up or effects are forbidden;
            // then only the fighter effect plays, and only if its prefab loaded.
            if (CombatSpeedup.curr <= 1 && !Logic.CombatM.ForbidEffect())
            {
                ResourceCtr.DownLoad("Textures/LineageIcon/lineage_" + xuetong, (prefab) =>
                    {
                        texturePrefab = prefab as Texture;
                    }, (prefab) =>
                    {
                        fail = true;
                    }, ResourceCtr.PRIORITY.HIGHT);
                now = Time.time;
                while (texturePrefab == null && (Time.time - now < 10 && !fail))
                {
                    yield return null;
                }

                ResourceCtr.DownLoad("prefabs/combat/ui/LineagePlate", (prefab) =>
                    {
                        platePrefab = prefab as GameObject;
                    }, (prefab) =>
                    {
                        fail = true;
                    }, ResourceCtr.PRIORITY.HIGHT);
                now = Time.time;
                while (platePrefab == null && (Time.time - now < 10 && !fail))
                {
                    yield return null;
                }

                // A failed or timed-out download ends the step with nothing shown.
                if (effectPrefab == null || texturePrefab == null || platePrefab == null)
                {
                    Debug.LogWarning("下载血统特效或插图失败:" + effectId);
                    state = 2; // end
                    yield break;
                }

                plate = GameObjectLoader.Instantiate(platePrefab, null);
                plate.GetComponent<LineagePlate>().SetTexture(texturePrefab);
            }

			if (source == null){
			}
			else{
				GameObject ob = BattleField.FindFighterGameObject(source.GetRid());
            	// Without the effect prefab, this part is skipped, and the plate, if one was made,
            	// is destroyed at the end.
            	if (ob != null && effectPrefab != null){
					CombatSkillInfo.Play(effectId, source.Query<int>("actor_type"));
					// The effect is parented to the shouc child of the source's controller.
					GameObject effect = GameObjectLoader.InstantiateLayer(effectPrefab, U3DUtil.FindChild(FighterController.FindController(source).gameObject, "shouc").transform);
                	yield return new WaitForMSeconds(750);
					// A fighter destroyed during the 750 ms wait compares equal to null in Unity,
					// so the effect and plate are removed and the step ends.
					if (ob == null) {
						if (effect != null) {
							Object.DestroyImmediate(effect);
						}
						if (plate != null) {
							Object.DestroyImmediate(plate);
						}
						state = 2; // end
						yield break;
					}
					// The copy of the fighter has its animation stopped and its alpha set to 0.6
					// before it starts to grow.
					GameObject model = GameObjectLoader.InstantiateLayer(ob, ob.transform.parent);
					model.GetComponent<Animation>().Stop();
					CombatUtil.SetFighterAlpha(model, 0.6f);
					Vector3 oV = model.transform.localScale;
					float scale = 1.0f;
					// Scale grows at 10 per second up to 3 times, which takes about 0.2 s, then at
					// 0.5 per second up to 3.2 times, which takes about 0.4 s; both loops stop
					// early if the copy is destroyed.
					while (scale < 3 && model != null) {
						scale += Time.deltaTime * 10;
						if (scale > 3) {
							scale = 3;
						}
						model.transform.localScale = oV * scale;
						yield return null;
					}
					while (scale < 3.2f && model != null) {
						scale += Time.deltaTime * 0.5f;
						if (scale > 3.2f) {
							scale = 3.2f;
						}
						model.transform.localScale = oV * scale;
						yield return null;
					}
					if (model != null) {
                        Object.DestroyImmediate(model);
					}

                    // The effect and plate stay until the plate reports that it is no longer
                    // playing.
                    while (plate != null && plate.GetComponent<LineagePlate>().IsPlaying) {
                        yield return null;
                    }

                    if (effect != null) {
						Object.DestroyImmediate(effect);
					}		
                    if (plate != null)
                    {
                        Object.DestroyImmediate(plate);
                    }
				}
			}	
			// Covers the case where a plate was made but the source part was skipped.
			if (plate != null) {
				Object.DestroyImmediate(plate);
			}
		}
        state = 2; // end
    }
}
