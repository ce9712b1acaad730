/*
 * Hides the weapon model on the target's fighter object when played, and reports itself as ended
 * at once; any exception, such as one from a null target, is ignored.
 */
using UnityEngine;
using Logic;
using Logic.LPC;

public class HideWeapon : IAction {
    public HideWeapon() {
    }

    public override string GetName() 
    {
		return "hide_weapon";
    }

    static public HideWeapon New()
    {
        return new HideWeapon();
    }

    public override void Play()
    {
		try{
			GameObject fo = BattleField.FindFighterGameObject(target.GetRid());
			if (fo != null) {
				EquipModelM.HideWeapon(fo);
			}
		}catch{}
    }

    public override void Abort()
    {
    }

    public override bool IsPlaying() {
        return false;
    }

    public override bool IsEnd() {
        return true;
    }
}
