/*
 * Creates and tracks Player instances. Awake spawns one single-player character from the active
 * skin when a skin collection is set, while CreatePlayers spawns one per selector entry. Each new
 * player gets its skin and controls and is announced through Create. _player holds the most
 * recently created player, and the score queries rank all created players.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class PlayerController : MonoBehaviour {
    [Header("Single player settings (will spawn on awake)")]
    [SerializeField]
    private SkinCollection _skins;
    [SerializeField]
    private Controls _controls;

    private List<Player> _players = new List<Player>();
    private Player _player;

    public Action<Player> Create = (a) => {};

    void OnValidate() {
    }

    private void Awake() {
        if(_skins!=null) {
            if(_controls==null) {
                _controls = FindObjectOfType<Controls>();
            }
            // CreatePlayer dereferences skin, so the active skin must be an OddmanSkin for the
            // cast to give a usable value.
            CreatePlayer(_skins.ActiveSkin as OddmanSkin,_controls);
        }
    }

    public void CreatePlayers(List<CharacterSelectorItem> selectorItems) {
        foreach(CharacterSelectorItem selectorItem in selectorItems) {
            CreatePlayer(selectorItem.GetSkin(),selectorItem.GetControls());
        }
    }

    private void CreatePlayer(OddmanSkin skin, Controls controls) {
        var player = Instantiate(skin.playerPrefab);
        player.skin = skin;
        player.movement.controls = controls;
        _players.Add(player);
        _player = player;
        Create(player);
    }

    public Player GetPlayerWithHighestScore() {
        var players = _players.OrderByDescending(x=>x.scoreItem.GetScore()).ToArray();
        // Throws when no players exist; OrderByDescending is stable, so tied scores keep creation
        // order.
        return players[0];
    }

    public Player GetPlayerInFront() {
        var players = _players.OrderByDescending(x=>x.scoreItem.GetScore()).ToArray();
        var player = players[0];
        // Returns null on a tie for the lead, e.g. scores 5, 5, 3; with a single player that
        // player is returned.
        if(players.Length>=2) {
            var second = players[1];
            if(player.scoreItem.GetScore().Equals(second.scoreItem.GetScore())) {
                return null;
            }
        }
        return player;
    }

    public Player GetPlayer() {
        return _player;
    }

    public List<Player> GetPlayers() {
        // Returns the live list, so changes by callers affect this controller.
        return _players;
    }
}
