/*
 * Shared enums naming the play modes, the two users and the button kinds.
 */
using UnityEngine;

public enum Status {Single_player,Double_player}

public enum User {first_user,seconds_user}

public enum btns {Mainmenu,replay,facebook,Resume,Replay,Pause}
