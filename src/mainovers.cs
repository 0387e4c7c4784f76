/// <summary>
/// Turns whatever collider sits under the mouse cursor into hover feedback. Each frame Update casts
/// a ray from the main camera through the cursor and stores the hit GameObject's name in overStuff.
/// Hover handling runs only when the camera is not moving and the inventory is closed. In that case
/// Update picks one handler per CAMPOSITION value from 0 to 36. Each handler first resets
/// globalvars.itemMode, then matches overStuff against the names that matter at that position and
/// writes itemMode and description back into globalvars; some matches also read or set progress
/// flags and message scene objects. Main has to run before Update so the shared references are
/// filled.
/// </summary>
[System.Serializable]
public class mainovers : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Rebuilt in Update every frame from the main camera and the current mouse position, just
    /// before the raycast.
    /// </summary>
    public UnityEngine.Ray ray;

    /// <summary>
    /// Written by the raycast in Update and kept between frames. The spotlight line at the top of
    /// Update reads it before the new cast, so it holds the hit from the previous frame there.
    /// </summary>
    public UnityEngine.RaycastHit hit;

    /// <summary>
    /// Holds the name of the last collider hit while the camera was still and the inventory closed.
    /// Its type is object, so each comparison goes through object.Equals. For a string this uses
    /// string value equality: a separate string with the same characters matches, and the match is
    /// case-sensitive.
    /// </summary>
    public object overStuff = null;

    public bool overActive = false;

    public UnityEngine.GameObject overTEXT = null;

    public UnityEngine.GameObject overTEXTUNDER = null;

    /// <summary>
    /// Turned toward the last hit point at the start of every Update. Main does not assign it, so
    /// it must be set before Update runs or the first line of Update throws.
    /// </summary>
    public UnityEngine.GameObject Spotlight = null;

    public mainstuff main = null;

    /// <summary>
    /// Its inventoryopen flag suspends all hover handling while it is true.
    /// </summary>
    public maininventory inv = null;

    /// <summary>
    /// Shared state for the whole hover system. CAMPOSITION selects the handler; handlers write
    /// itemMode and description here and read and set the progress flags. Main resolves it from the
    /// object named Main Camera.
    /// </summary>
    public globalvars global = null;

    public audiomanager play = null;

    /// <summary>
    /// Its cameramoving flag pauses hover handling while the camera travels; cam3overs also calls
    /// its Camerashake.
    /// </summary>
    public cameramovetools cameratools = null;

    /// <summary>
    /// Runs once per frame. When the ray hits nothing, the camera is moving or the inventory is
    /// open, nothing in globalvars changes, and the last description and itemMode stay until a
    /// frame passes all three checks. Example: hovering a door and then moving the cursor onto
    /// empty sky, with no collider, keeps the door's text showing.
    /// </summary>
    public void Update() {
        // Runs before this frame's raycast, so the spotlight aims at the point from the previous
        // frame and trails the cursor by one frame.
        Spotlight.transform.LookAt(hit.point);
        // ScreenPointToRay turns the cursor's pixel position into a world ray that starts at the
        // main camera. Camera.main finds the camera through the MainCamera tag.
        ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
        // No distance or layer mask is given, so the cast reaches any range and reports the
        // nearest collider on the default raycast layers.
        if (UnityEngine.Physics.Raycast(ray, out hit)) {
            // Both conditions must hold before overStuff or any hover text changes. While the
            // camera moves or the inventory is open, overStuff keeps its previous name.
            if ((!cameratools.cameramoving) && inv.inventoryopen == false) {
                // The GameObject name is the key that every handler matches on. Renaming a scene
                // object makes its branch stop matching, and the handler then falls through to
                // clearStuff.
                overStuff = hit.collider.gameObject.name;
                // Exactly one handler runs for each CAMPOSITION from 0 to 36. Any other value runs
                // none and leaves itemMode and description as they were, apart from the
                // inventory-button check below. Example: CAMPOSITION 12 fails the tests for 0
                // through 11 and calls cam12overs.
                if (global.CAMPOSITION == 0) {
                    cam0overs();
                } else {
                    if (global.CAMPOSITION == 1) {
                        cam1overs();
                    } else {
                        if (global.CAMPOSITION == 2) {
                            cam2overs();
                        } else {
                            if (global.CAMPOSITION == 3) {
                                cam3overs();
                            } else {
                                if (global.CAMPOSITION == 4) {
                                    cam4overs();
                                } else {
                                    if (global.CAMPOSITION == 5) {
                                        cam5overs();
                                    } else {
                                        if (global.CAMPOSITION == 6) {
                                            cam6overs();
                                        } else {
                                            if (global.CAMPOSITION == 7) {
                                                cam7overs();
                                            } else {
                                                if (global.CAMPOSITION == 8) {
                                                    cam8overs();
                                                } else {
                                                    if (global.CAMPOSITION == 9) {
                                                        cam9overs();
                                                    } else {
                                                        if (global.CAMPOSITION == 10) {
                                                            cam10overs();
                                                        } else {
                                                            if (global.CAMPOSITION == 11) {
                                                                cam11overs();
                                                            } else {
                                                                if (global.CAMPOSITION == 12) {
                                                                    cam12overs();
                                                                } else {
                                                                    if (global.CAMPOSITION == 13) {
                                                                        cam13overs();
                                                                    } else {
                                                                        if (global.CAMPOSITION == 14) {
                                                                            cam14overs();
                                                                        } else {
                                                                            if (global.CAMPOSITION == 15) {
                                                                                cam15overs();
                                                                            } else {
                                                                                if (global.CAMPOSITION == 16) {
                                                                                    cam16overs();
                                                                                } else {
                                                                                    if (global.CAMPOSITION == 17) {
                                                                                        cam17overs();
                                                                                    } else {
                                                                                        if (global.CAMPOSITION == 18) {
                                                                                            cam18overs();
                                                                                        } else {
                                                                                            if (global.CAMPOSITION == 19) {
                                                                                                cam19overs();
                                                                                            } else {
                                                                                                if (global.CAMPOSITION == 20) {
                                                                                                    cam20overs();
                                                                                                } else {
                                                                                                    if (global.CAMPOSITION == 21) {
                                                                                                        cam21overs();
                                                                                                    } else {
                                                                                                        if (global.CAMPOSITION == 22) {
                                                                                                            cam22overs();
                                                                                                        } else {
                                                                                                            if (global.CAMPOSITION == 23) {
                                                                                                                cam23overs();
                                                                                                            } else {
                                                                                                                if (global.CAMPOSITION == 24) {
                                                                                                                    cam24overs();
                                                                                                                } else {
                                                                                                                    if (global.CAMPOSITION == 25) {
                                                                                                                        cam25overs();
                                                                                                                    } else {
                                                                                                                        if (global.CAMPOSITION == 26) {
                                                                                                                            cam26overs();
                                                                                                                        } else {
                                                                                                                            if (global.CAMPOSITION == 27) {
                                                                                                                                cam27overs();
                                                                                                                            } else {
                                                                                                                                if (global.CAMPOSITION == 28) {
                                                                                                                                    cam28overs();
                                                                                                                                } else {
                                                                                                                                    if (global.CAMPOSITION == 29) {
                                                                                                                                        cam29overs();
                                                                                                                                    } else {
                                                                                                                                        if (global.CAMPOSITION == 30) {
                                                                                                                                            cam30overs();
                                                                                                                                        } else {
                                                                                                                                            if (global.CAMPOSITION == 31) {
                                                                                                                                                cam31overs();
                                                                                                                                            } else {
                                                                                                                                                if (global.CAMPOSITION == 32) {
                                                                                                                                                    cam32overs();
                                                                                                                                                } else {
                                                                                                                                                    if (global.CAMPOSITION == 33) {
                                                                                                                                                        cam33overs();
                                                                                                                                                    } else {
                                                                                                                                                        if (global.CAMPOSITION == 34) {
                                                                                                                                                            cam34overs();
                                                                                                                                                        } else {
                                                                                                                                                            if (global.CAMPOSITION == 35) {
                                                                                                                                                                cam35overs();
                                                                                                                                                            } else {
                                                                                                                                                                if (global.CAMPOSITION == 36) {
                                                                                                                                                                    cam36overs();
                                                                                                                                                                }
                                                                                                                                                            }
                                                                                                                                                        }
                                                                                                                                                    }
                                                                                                                                                }
                                                                                                                                            }
                                                                                                                                        }
                                                                                                                                    }
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // This check runs after the position handler, so on the inventory button its
                // itemMode of 3 replaces whatever the handler set. No handler matches that name,
                // so for positions 0 to 36 the handler has already called clearStuff. The net
                // result is an empty description with itemMode 3.
                if (object.Equals(overStuff, "inventorybutton")) {
                    inventorybuttonOver();
                }
            }
        }
    }

    /// <summary>
    /// Every handler has the same shape. showStuff sets itemMode to 1, the first matching name then
    /// sets itemMode and the description, and an unmatched name calls clearStuff. At this position
    /// only the house entrance reacts; every other collider, BACKBUTTON included, clears the text.
    /// </summary>
    public void cam0overs() {
        showStuff();
        if (object.Equals(overStuff, "enterhouse")) {
            global.itemMode = 2;
            global.description = "要进房子里去吗？";
        } else {
            clearStuff();
        }
    }

    /// <summary>
    /// The same name can mean different things at different positions. For example, bloodentrance
    /// here starts a one-time ghost event, while cam6overs gives it a text only.
    /// </summary>
    public void cam1overs() {
        showStuff();
        if (object.Equals(overStuff, "topofstairs")) {
            global.itemMode = 2;
            global.description = "要爬台阶吗？";
        } else {
            if (object.Equals(overStuff, "understairs")) {
                global.itemMode = 2;
                global.description = "要看看台阶下吗？";
            } else {
                if (object.Equals(overStuff, "move2cam6")) {
                    global.itemMode = 4;
                    global.description = "要仔细看看吗？";
                } else {
                    // This branch sets no itemMode, so the value 1 from showStuff stays.
                    if (object.Equals(overStuff, "bloodentrance")) {
                        global.description = "新鲜的血迹！";
                        // The flag is set before the message is sent, so the ghost starts once.
                        // Every later hover on the blood finds the flag true and changes only the
                        // text. Because the flag lives in globalvars, clearing it there re-arms
                        // the event.
                        if (global.ghost1moved == false) {
                            global.ghost1moved = true;
                            // GameObject.Find returns null when no active object named ghost1
                            // exists, and the GetComponent call then throws. Since ghost1moved is
                            // already true by that point, the event is not tried again.
                            // SendMessage passes moveGhost to every MonoBehaviour on the ghost's
                            // GameObject.
                            UnityEngine.GameObject.Find("ghost1").GetComponent<ghost1moveupwards>().SendMessage("moveGhost");
                        }
                    } else {
                        if (object.Equals(overStuff, "entranceceiling")) {
                            global.description = "这地方要坍塌了！";
                        } else {
                            if (object.Equals(overStuff, "cam7back21")) {
                                global.description = "这里的地板都腐坏掉了！";
                            } else {
                                if (object.Equals(overStuff, "move2cam7")) {
                                    global.itemMode = 5;
                                    global.description = "要看看角落吗？";
                                } else {
                                    clearStuff();
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Names are tested in order and the first match wins. An unmatched name, including anything
    /// outside the listed ones, ends in clearStuff.
    /// </summary>
    public void cam2overs() {
        showStuff();
        if (object.Equals(overStuff, "understairsback")) {
            global.itemMode = 5;
            global.description = "要返回入口吗？";
        } else {
            if (object.Equals(overStuff, "understairsback")) {
                global.itemMode = 5;
                global.description = "门被锁住了？";
            } else {
                // This name depends on doorunderstairsopened. When it is false, the locked text
                // shows and itemMode stays 1. When it is true, itemMode becomes 2 and the text
                // offers a look inside. The inner true test always holds when it is reached,
                // because the false case is handled first.
                if (object.Equals(overStuff, "move2cam8")) {
                    if (global.doorunderstairsopened == false) {
                        global.description = "门被锁住了？";
                    } else {
                        if (global.doorunderstairsopened) {
                            global.itemMode = 2;
                            global.description = "要看看里面吗？";
                        }
                    }
                } else {
                    if (object.Equals(overStuff, "BACKBUTTON")) {
                        global.itemMode = 3;
                        global.description = "要回去吗？";
                    } else {
                        clearStuff();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Handles three names: the way back downstairs, the landing and BACKBUTTON. The landing name
    /// also starts a one-time scare.
    /// </summary>
    public void cam3overs() {
        showStuff();
        if (object.Equals(overStuff, "backdownstairs")) {
            global.itemMode = 3;
            global.description = "要回到楼下吗？";
        } else {
            if (object.Equals(overStuff, "move2cam4")) {
                global.itemMode = 2;
                global.description = "要顺着楼梯平台走走吗？";
                // The rat scare fires the first time move2cam4 is hovered from this position. The
                // flag is set first, then the camera shakes and ratty4, ratty5 and ratty6 each
                // receive moveRat. The text and itemMode above update on every hover, whether or
                // not the scare has already happened.
                if (global.ratundertablelanding == false) {
                    global.ratundertablelanding = true;
                    cameratools.Camerashake(0.5f, 0.5f, 0.5f, 0.5f);
                    // Each Find returns null if that rat is missing or inactive, and the line then
                    // throws. Because of the statement order, the shake has already started and
                    // the flag is already set by then.
                    UnityEngine.GameObject.Find("ratty4").GetComponent<ratmove>().SendMessage("moveRat");
                    UnityEngine.GameObject.Find("ratty5").GetComponent<ratmove>().SendMessage("moveRat");
                    UnityEngine.GameObject.Find("ratty6").GetComponent<ratmove>().SendMessage("moveRat");
                }
            } else {
                if (object.Equals(overStuff, "BACKBUTTON")) {
                    global.itemMode = 3;
                    global.description = "要回去吗？";
                } else {
                    clearStuff();
                }
            }
        }
    }

    /// <summary>
    /// Most names are paired with CLOSEUP so the same collider can act differently in close-up
    /// view. With CLOSEUP true, only tablelanding and BACKBUTTON match; cam4back23, move2cam4 and
    /// move2cam5 then fall through to clearStuff. Example: tablelanding gives itemMode 3 when
    /// CLOSEUP is false and itemMode 2 when it is true.
    /// </summary>
    public void cam4overs() {
        showStuff();
        if (object.Equals(overStuff, "cam4back23") && global.CLOSEUP == false) {
            global.itemMode = 4;
            global.description = "要返回楼梯那里吗？";
        } else {
            if (object.Equals(overStuff, "move2cam4") && global.CLOSEUP == false) {
                // Hovering move2cam4 from here only changes the text and leaves itemMode at 1. At
                // cam3 the same name offers a move with itemMode 2.
                global.description = "这地方真是吓坏我了！";
            } else {
                if (object.Equals(overStuff, "move2cam5") && global.CLOSEUP == false) {
                    global.itemMode = 2;
                    global.description = "要检查一下走廊吗？";
                } else {
                    if (object.Equals(overStuff, "tablelanding") && global.CLOSEUP == false) {
                        global.itemMode = 3;
                        global.description = "要看看桌子下面吗？";
                    } else {
                        if (object.Equals(overStuff, "tablelanding") && global.CLOSEUP) {
                            global.itemMode = 2;
                            global.description = "要回去吗？";
                        } else {
                            if (object.Equals(overStuff, "BACKBUTTON") && global.CLOSEUP) {
                                global.itemMode = 2;
                                global.description = "要回去吗？";
                            } else {
                                if (object.Equals(overStuff, "BACKBUTTON") && global.CLOSEUP == false) {
                                    global.itemMode = 3;
                                    global.description = "要回去吗？";
                                } else {
                                    clearStuff();
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Four names are handled here; anything else clears the text.
    /// </summary>
    public void cam5overs() {
        showStuff();
        if (object.Equals(overStuff, "cam5back24")) {
            global.itemMode = 5;
            global.description = "要返回楼梯平台吗？";
        } else {
            // From this position move2cam5 gives a text with itemMode left at 1, while cam4overs
            // gives the same name itemMode 2.
            if (object.Equals(overStuff, "move2cam5")) {
                global.description = "这地方像地狱一样吓人！";
            } else {
                if (object.Equals(overStuff, "cam5move224")) {
                    global.itemMode = 2;
                    global.description = "要进入门廊吗？";
                } else {
                    if (object.Equals(overStuff, "BACKBUTTON")) {
                        global.itemMode = 3;
                        global.description = "要回去吗？";
                    } else {
                        clearStuff();
                    }
                }
            }
        }
    }

    /// <summary>
    /// bloodentrance and entranceceiling get their own texts here, with itemMode left at 1, and
    /// start no event.
    /// </summary>
    public void cam6overs() {
        showStuff();
        if (object.Equals(overStuff, "bloodentrance")) {
            global.description = "这血迹为什么还是新鲜的？";
        } else {
            if (object.Equals(overStuff, "entranceceiling")) {
                global.description = "我能听到楼上传来惊悚的噪音！";
            } else {
                // coglock1 and cam6move212 both read door2diningroomopened. When the door is
                // closed, both show a locked text and itemMode stays 1. When it is open, the lock
                // shows an opened text, still with itemMode 1, and the door gets itemMode 2 with
                // an offer to enter.
                if (object.Equals(overStuff, "coglock1")) {
                    if (global.door2diningroomopened == false) {
                        global.description = "一把钝齿锁！";
                    } else {
                        // Reached only when the flag is not false, so this test always passes.
                        if (global.door2diningroomopened) {
                            global.description = "门开了！";
                        }
                    }
                } else {
                    if (object.Equals(overStuff, "cam6move212")) {
                        if (global.door2diningroomopened == false) {
                            global.description = "这扇门被锁住了！";
                        } else {
                            if (global.door2diningroomopened) {
                                global.description = "要进入餐厅吗？";
                                global.itemMode = 2;
                            }
                        }
                    } else {
                        if (object.Equals(overStuff, "BACKBUTTON")) {
                            global.itemMode = 3;
                            global.description = "要回去吗？";
                        } else {
                            clearStuff();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Only the stair climb and BACKBUTTON react here; all other colliders clear the text.
    /// </summary>
    public void cam7overs() {
        showStuff();
        if (object.Equals(overStuff, "cam7move23")) {
            global.itemMode = 2;
            global.description = "要爬这些腐坏的阶梯吗？";
        } else {
            if (object.Equals(overStuff, "BACKBUTTON")) {
                global.itemMode = 3;
                global.description = "要回去吗？";
            } else {
                clearStuff();
            }
        }
    }

    /// <summary>
    /// BACKBUTTON is tested first here, but no other name can equal it, so the order does not
    /// change the result.
    /// </summary>
    public void cam8overs() {
        showStuff();
        if (object.Equals(overStuff, "BACKBUTTON")) {
            global.itemMode = 3;
            global.description = "要回去吗？";
        } else {
            if (object.Equals(overStuff, "cam8move29")) {
                global.itemMode = 4;
                global.description = "要检查一下这个角落吗？";
            } else {
                if (object.Equals(overStuff, "cam8move210")) {
                    global.itemMode = 2;
                    global.description = "要检查一下那个角落吗？";
                } else {
                    // The collider named door has its own text and itemMode 2. Matching uses the
                    // GameObject name alone.
                    if (object.Equals(overStuff, "door")) {
                        global.itemMode = 2;
                        global.description = "要检查一下那个冰箱吗？";
                    } else {
                        if (object.Equals(overStuff, "cam8move211")) {
                            global.itemMode = 2;
                            global.description = "要检查一下那片区域吗？";
                            // Same one-shot pattern as ghost1 in cam1overs, here with ghost3moved
                            // and the object ghost3. The itemMode and text are set before the flag
                            // check, so they apply on every hover.
                            if (global.ghost3moved == false) {
                                global.ghost3moved = true;
                                UnityEngine.GameObject.Find("ghost3").GetComponent<ghost1moveupwards>().SendMessage("moveGhost");
                            }
                        } else {
                            clearStuff();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// cam8move29 is offered here with itemMode 5, while cam8overs gives it itemMode 4. Each
    /// position sets its own mode for a shared name.
    /// </summary>
    public void cam9overs() {
        showStuff();
        if (object.Equals(overStuff, "cam9back28")) {
            global.itemMode = 4;
            global.description = "要返回厨房走廊吗？";
        } else {
            if (object.Equals(overStuff, "cam8move29")) {
                global.itemMode = 5;
                global.description = "要看看右边吗？";
            } else {
                if (object.Equals(overStuff, "BACKBUTTON")) {
                    global.itemMode = 3;
                    global.description = "要转身吗？";
                } else {
                    // The cellar door also needs door2cellaropened. While that flag is false this
                    // test fails, the coglock2 test does not match, and the hover ends in
                    // clearStuff. Example: with the flag false, hovering cam9move217 leaves
                    // itemMode 1 and an empty description.
                    if (object.Equals(overStuff, "cam9move217") && global.door2cellaropened) {
                        global.itemMode = 3;
                        global.description = "要去地下室吗？";
                    } else {
                        // coglock2 keeps itemMode 1 in both door states; only the text changes.
                        if (object.Equals(overStuff, "coglock2")) {
                            if (global.door2cellaropened == false) {
                                global.description = "一把钝齿锁！";
                            } else {
                                if (global.door2cellaropened) {
                                    global.description = "门开了！";
                                }
                            }
                        } else {
                            clearStuff();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// CLOSEUP splits this position. With it false, the table, the view under the table and the
    /// left-hand view are offered. With it true, cam10back28 means going back up to the tabletop
    /// with itemMode 4 instead of 3. cam11move210 and BACKBUTTON match in both states.
    /// </summary>
    public void cam10overs() {
        showStuff();
        if (object.Equals(overStuff, "cam10back28") && global.CLOSEUP == false) {
            global.itemMode = 3;
            global.description = "要返回厨房走廊吗？";
        } else {
            // The table name only sets a text, so itemMode stays 1.
            if (object.Equals(overStuff, "tablekitchen") && global.CLOSEUP == false) {
                global.description = "一张腐坏了的桌子。";
            } else {
                if (object.Equals(overStuff, "cam10move210under") && global.CLOSEUP == false) {
                    global.itemMode = 3;
                    global.description = "要看看桌下吗？";
                } else {
                    if (object.Equals(overStuff, "cam10back28") && global.CLOSEUP) {
                        global.itemMode = 4;
                        global.description = "要返回桌面上吗？";
                    } else {
                        // Tested without CLOSEUP, so the corner offer also appears in close-up
                        // view.
                        if (object.Equals(overStuff, "cam11move210")) {
                            global.itemMode = 5;
                            global.description = "要看看角落吗？";
                        } else {
                            if (object.Equals(overStuff, "cam10move29") && global.CLOSEUP == false) {
                                global.itemMode = 4;
                                global.description = "要看看左边吗？";
                            } else {
                                if (object.Equals(overStuff, "BACKBUTTON")) {
                                    global.itemMode = 3;
                                    global.description = "要返回走廊吗？";
                                } else {
                                    clearStuff();
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Both move names and BACKBUTTON set itemMode 5 or 4; shelves2 changes only the text.
    /// </summary>
    public void cam11overs() {
        showStuff();
        if (object.Equals(overStuff, "cam11back28")) {
            global.itemMode = 5;
            global.description = "要返回门那里吗？";
        } else {
            if (object.Equals(overStuff, "cam11move210")) {
                global.itemMode = 4;
                global.description = "要看看那边吗？";
            } else {
                // Text only; itemMode keeps the 1 from showStuff.
                if (object.Equals(overStuff, "shelves2")) {
                    global.description = "一些生锈了的大型书架！";
                } else {
                    if (object.Equals(overStuff, "BACKBUTTON")) {
                        global.itemMode = 5;
                        global.description = "要返回走廊吗？";
                    } else {
                        clearStuff();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Has the most move offers of any position, with itemMode 2, 4 or 5 depending on the target.
    /// </summary>
    public void cam12overs() {
        showStuff();
        if (object.Equals(overStuff, "BACKBUTTON")) {
            global.itemMode = 3;
            global.description = "要返回门厅吗？";
        } else {
            if (object.Equals(overStuff, "cam12move213")) {
                global.itemMode = 2;
                global.description = "要看看壁炉吗？";
            } else {
                if (object.Equals(overStuff, "cam12move214")) {
                    global.itemMode = 4;
                    global.description = "要看看角落吗？";
                } else {
                    if (object.Equals(overStuff, "cam13move215")) {
                        global.itemMode = 5;
                        global.description = "要看看角落吗？";
                    } else {
                        // shelves1 and cam15move216 share one branch with the same text and
                        // itemMode 2. cam15overs treats these two names differently.
                        if (object.Equals(overStuff, "shelves1") || object.Equals(overStuff, "cam15move216")) {
                            global.itemMode = 2;
                            global.description = "要看看那边吗？";
                        } else {
                            clearStuff();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// fireplace3d is the only name here whose result depends on a flag.
    /// </summary>
    public void cam13overs() {
        showStuff();
        if (object.Equals(overStuff, "BACKBUTTON")) {
            global.itemMode = 3;
            global.description = "要返回走廊吗？";
        } else {
            if (object.Equals(overStuff, "cam13move214")) {
                global.itemMode = 4;
                global.description = "要看看那边吗？";
            } else {
                if (object.Equals(overStuff, "cam13move215")) {
                    global.itemMode = 5;
                    global.description = "要看看角落吗？";
                } else {
                    // Before firemoved is set, fireplace3d gives itemMode 6 and a description of
                    // the fireplace. After it is set, it gives itemMode 1 and a different line.
                    // The two tests are complementary, so every hover on fireplace3d here takes
                    // one of them.
                    if (object.Equals(overStuff, "fireplace3d") && global.firemoved == false) {
                        global.itemMode = 6;
                        global.description = "一个古旧的大型铸铁壁炉！";
                    } else {
                        if (object.Equals(overStuff, "fireplace3d") && global.firemoved) {
                            global.itemMode = 1;
                            global.description = "挪这玩意害的我差点闪了腰！";
                        } else {
                            clearStuff();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// cam14move213, cam12move214 and BACKBUTTON all give itemMode 5 with the same text. BACKBUTTON
    /// here therefore does not show the generic return text used at most other positions.
    /// </summary>
    public void cam14overs() {
        showStuff();
        if (object.Equals(overStuff, "cam14move213")) {
            global.itemMode = 5;
            global.description = "要看看壁炉吗？";
        } else {
            if (object.Equals(overStuff, "cam12move214")) {
                global.itemMode = 5;
                global.description = "要看看壁炉吗？";
            } else {
                // cam14back212 is the return name at this position and uses itemMode 4.
                if (object.Equals(overStuff, "cam14back212")) {
                    global.itemMode = 4;
                    global.description = "要返回走廊吗？";
                } else {
                    if (object.Equals(overStuff, "BACKBUTTON")) {
                        global.itemMode = 5;
                        global.description = "要看看壁炉吗？";
                    } else {
                        clearStuff();
                    }
                }
            }
        }
    }

    /// <summary>
    /// The secret-room offer waits on a flag set elsewhere, so the same collider shows nothing
    /// before the flag is set and an offer after.
    /// </summary>
    public void cam15overs() {
        showStuff();
        if (object.Equals(overStuff, "BACKBUTTON")) {
            global.itemMode = 3;
            global.description = "要返回走廊吗？";
        } else {
            // cam15move216 offers the secret room only when diningsecretfound is true. Before that
            // it matches no branch and clears the text, while shelves1 keeps its own text with
            // itemMode 1.
            if (object.Equals(overStuff, "cam15move216") && global.diningsecretfound) {
                global.itemMode = 2;
                global.description = "要进入密室吗？";
            } else {
                if (object.Equals(overStuff, "cam13move215")) {
                    global.itemMode = 4;
                    global.description = "要看看壁炉吗？";
                } else {
                    if (object.Equals(overStuff, "shelves1")) {
                        global.description = "一些沉重的大型书架。";
                    } else {
                        clearStuff();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Only BACKBUTTON reacts here; every other collider clears the text.
    /// </summary>
    public void cam16overs() {
        showStuff();
        if (object.Equals(overStuff, "BACKBUTTON")) {
            global.itemMode = 3;
            global.description = "要返回餐厅吗？";
        } else {
            clearStuff();
        }
    }

    /// <summary>
    /// Handles the way back to the kitchen, three onward views and BACKBUTTON. One of the views
    /// also starts a one-time ghost event.
    /// </summary>
    public void cam17overs() {
        showStuff();
        if (object.Equals(overStuff, "cam17back29")) {
            global.itemMode = 5;
            global.description = "要返回厨房吗？";
        } else {
            if (object.Equals(overStuff, "cam17move218")) {
                global.itemMode = 2;
                global.description = "要检查一下那个五芒星吗？";
            } else {
                if (object.Equals(overStuff, "cam17move219")) {
                    global.itemMode = 2;
                    global.description = "要仔细看看那个锅炉吗？";
                    // One-shot ghost4 event, following the same pattern as cam1overs. A missing or
                    // inactive ghost4 makes Find return null and the line throw, after the flag is
                    // already set.
                    if (global.ghost4moved == false) {
                        global.ghost4moved = true;
                        UnityEngine.GameObject.Find("ghost4").GetComponent<ghost1moveupwards>().SendMessage("moveGhost");
                    }
                } else {
                    if (object.Equals(overStuff, "cam17move220")) {
                        global.itemMode = 2;
                        global.description = "要看看那边吗？";
                    } else {
                        if (object.Equals(overStuff, "BACKBUTTON")) {
                            global.itemMode = 5;
                            global.description = "要返回厨房吗？";
                        } else {
                            clearStuff();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The final button's result depends on three flags and two counters, all read from globalvars.
    /// </summary>
    public void cam18overs() {
        showStuff();
        if (object.Equals(overStuff, "BACKBUTTON")) {
            global.itemMode = 3;
            global.description = "要回去吗？";
        } else {
            // The passage is offered only after finalbuttonpressed is true. Until then
            // cam20move221 matches none of the finalbutton tests and clears the text.
            if (object.Equals(overStuff, "cam20move221") && global.finalbuttonpressed) {
                global.itemMode = 2;
                global.description = "要进入秘密通道吗？";
            } else {
                // finalbutton has three states, tested in order: pentagon not placed, placed but
                // not pressed, placed and pressed. Their conditions do not overlap, so exactly one
                // of them applies to any hover on finalbutton.
                if (object.Equals(overStuff, "finalbutton") && global.pentagoninplace == false) {
                    global.itemMode = 1;
                    global.description = "看上去这里应该可以放上什么东西？";
                } else {
                    if (object.Equals(overStuff, "finalbutton") && global.pentagoninplace && global.finalbuttonpressed == false) {
                        // Both counters must be at least 5. Example: crystalsused 5 and
                        // spheresused 4 fails, giving itemMode 1 and the missing-item text. With 5
                        // and 5 the test passes, giving itemMode 6 and the prompt to press the
                        // button in. Counts above 5 also pass.
                        if (global.crystalsused >= 5 && global.spheresused >= 5) {
                            global.itemMode = 6;
                            global.description = "要将它按进去吗？";
                        } else {
                            global.itemMode = 1;
                            global.description = "还缺了什么东西！";
                        }
                    } else {
                        if (object.Equals(overStuff, "finalbutton") && global.pentagoninplace && global.finalbuttonpressed) {
                            global.itemMode = 1;
                            global.description = "五芒星石被激活了！";
                        } else {
                            clearStuff();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// indicatorhousing reports the valve count and ovendoor reports the boiler state; both keep
    /// itemMode 1.
    /// </summary>
    public void cam19overs() {
        showStuff();
        if (object.Equals(overStuff, "BACKBUTTON")) {
            global.itemMode = 3;
            global.description = "要回去吗？";
        } else {
            if (object.Equals(overStuff, "indicatorhousing")) {
                global.itemMode = 1;
                // valves2do chooses the text. Above 1, one phrase is used with the count inserted.
                // At exactly 1, a second phrase is used with the count. At 0 or any negative
                // value, the all-done text is shown. Example: valves2do 3 gives the first phrase
                // with 3 spliced in by string concatenation.
                if (global.valves2do > 1) {
                    global.description = "还有" + global.valves2do + "个阀门！";
                } else {
                    if (global.valves2do == 1) {
                        global.description = "还差" + global.valves2do + "个阀门！";
                    } else {
                        global.description = "所有阀门都搞定了！";
                    }
                }
            } else {
                if (object.Equals(overStuff, "ovendoor")) {
                    // boileropen picks between two texts; itemMode is 1 in both cases.
                    if (global.boileropen == false) {
                        global.itemMode = 1;
                        global.description = "太烫了，我还是没法将它打开。";
                    } else {
                        global.itemMode = 1;
                        global.description = "锅炉门开了！";
                    }
                } else {
                    clearStuff();
                }
            }
        }
    }

    /// <summary>
    /// Handles BACKBUTTON, the secret passage and shelves3; shelves3 only changes the text.
    /// </summary>
    public void cam20overs() {
        showStuff();
        if (object.Equals(overStuff, "BACKBUTTON")) {
            global.itemMode = 3;
            global.description = "要回去吗？";
        } else {
            // Unlike cam18overs, this position offers the passage with no flag check.
            if (object.Equals(overStuff, "cam20move221")) {
                global.itemMode = 2;
                global.description = "要进入秘密通道吗？";
            } else {
                if (object.Equals(overStuff, "shelves3")) {
                    global.description = "又是一些大型的旧书架！";
                } else {
                    clearStuff();
                }
            }
        }
    }

    /// <summary>
    /// Only two names react here.
    /// </summary>
    public void cam21overs() {
        showStuff();
        if (object.Equals(overStuff, "BACKBUTTON")) {
            // BACKBUTTON uses itemMode 4 at this position instead of the 3 used at most others.
            global.itemMode = 4;
            global.description = "要回去吗？";
        } else {
            if (object.Equals(overStuff, "cam21move222")) {
                global.itemMode = 2;
                global.description = "要前进吗？";
            } else {
                clearStuff();
            }
        }
    }

    /// <summary>
    /// Offers one move forward and BACKBUTTON; everything else clears the text.
    /// </summary>
    public void cam22overs() {
        showStuff();
        if (object.Equals(overStuff, "BACKBUTTON")) {
            global.itemMode = 3;
            global.description = "要回去吗？";
        } else {
            if (object.Equals(overStuff, "cam22move223")) {
                global.itemMode = 2;
                global.description = "你想要再向前走走吗？";
            } else {
                clearStuff();
            }
        }
    }

    /// <summary>
    /// Matches the same forward name as cam22overs, but with a different text.
    /// </summary>
    public void cam23overs() {
        showStuff();
        if (object.Equals(overStuff, "BACKBUTTON")) {
            global.itemMode = 3;
            global.description = "要回去吗？";
        } else {
            if (object.Equals(overStuff, "cam22move223")) {
                global.itemMode = 2;
                global.description = "要进入黑暗吗？";
            } else {
                clearStuff();
            }
        }
    }

    /// <summary>
    /// cam5back24 and BACKBUTTON give the same itemMode 5 and the same text.
    /// </summary>
    public void cam24overs() {
        showStuff();
        if (object.Equals(overStuff, "BACKBUTTON")) {
            global.itemMode = 5;
            global.description = "要回去吗？";
        } else {
            if (object.Equals(overStuff, "cam5back24")) {
                global.itemMode = 5;
                global.description = "要回去吗？";
            } else {
                if (object.Equals(overStuff, "cam24move225")) {
                    global.itemMode = 2;
                    global.description = "要看看门廊吗？";
                    // One-shot ghost5 event, following the same pattern as cam1overs. The flag is
                    // set before Find, so a missing ghost5 throws once and is not retried.
                    if (global.ghost5moved == false) {
                        global.ghost5moved = true;
                        UnityEngine.GameObject.Find("ghost5").GetComponent<ghost1moveupwards>().SendMessage("moveGhost");
                    }
                } else {
                    if (object.Equals(overStuff, "cam24move226")) {
                        global.itemMode = 2;
                        global.description = "要进入走廊吗？";
                    } else {
                        clearStuff();
                    }
                }
            }
        }
    }

    /// <summary>
    /// cam26move230 is offered here with itemMode 5, while cam26overs gives the same name itemMode
    /// 2.
    /// </summary>
    public void cam25overs() {
        showStuff();
        if (object.Equals(overStuff, "BACKBUTTON")) {
            global.itemMode = 3;
            global.description = "要回去吗？";
        } else {
            if (object.Equals(overStuff, "cam25move228")) {
                global.itemMode = 2;
                global.description = "要进入卧室吗？";
            } else {
                if (object.Equals(overStuff, "cam26move230")) {
                    global.itemMode = 5;
                    global.description = "要看看这扇门吗？";
                } else {
                    clearStuff();
                }
            }
        }
    }

    /// <summary>
    /// Besides BACKBUTTON and the bathroom, the attic entry depends on progress stored in
    /// atticphase.
    /// </summary>
    public void cam26overs() {
        showStuff();
        if (object.Equals(overStuff, "BACKBUTTON")) {
            global.itemMode = 3;
            global.description = "要回去吗？";
        } else {
            if (object.Equals(overStuff, "cam26move230")) {
                global.itemMode = 2;
                global.description = "要进入浴室吗？";
            } else {
                // atticphase of 4 or more offers the climb with itemMode 2; anything below 4 gives
                // a hint with itemMode 1. Together the two tests cover every value, so
                // cam26move227 never reaches clearStuff.
                if (object.Equals(overStuff, "cam26move227") && global.atticphase >= 4) {
                    global.itemMode = 2;
                    global.description = "要爬进阁楼看看吗？";
                } else {
                    if (object.Equals(overStuff, "cam26move227") && global.atticphase < 4) {
                        global.itemMode = 1;
                        global.description = "要先将阁楼的台阶放下来才行！";
                    } else {
                        clearStuff();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Only BACKBUTTON reacts here.
    /// </summary>
    public void cam27overs() {
        showStuff();
        if (object.Equals(overStuff, "BACKBUTTON")) {
            global.itemMode = 3;
            global.description = "要回去吗？";
        } else {
            clearStuff();
        }
    }

    /// <summary>
    /// mattress gets a different text here than in cam29overs; both set itemMode 1.
    /// </summary>
    public void cam28overs() {
        showStuff();
        if (object.Equals(overStuff, "BACKBUTTON")) {
            global.itemMode = 3;
            global.description = "要回去吗？";
        } else {
            if (object.Equals(overStuff, "cam28move229")) {
                global.itemMode = 2;
                global.description = "要看看窗外吗？";
            } else {
                if (object.Equals(overStuff, "mattress")) {
                    global.itemMode = 1;
                    global.description = "一块染血的床垫！";
                } else {
                    clearStuff();
                }
            }
        }
    }

    /// <summary>
    /// BACKBUTTON uses itemMode 5 here; the view under the bed uses 3.
    /// </summary>
    public void cam29overs() {
        showStuff();
        if (object.Equals(overStuff, "BACKBUTTON")) {
            global.itemMode = 5;
            global.description = "要回去吗？";
        } else {
            if (object.Equals(overStuff, "cam29move2bed")) {
                global.itemMode = 3;
                global.description = "要看看床下吗？";
            } else {
                if (object.Equals(overStuff, "mattress")) {
                    global.itemMode = 1;
                    global.description = "一张恶心的床垫！";
                } else {
                    clearStuff();
                }
            }
        }
    }

    /// <summary>
    /// The shower offer depends on showercurtainopened.
    /// </summary>
    public void cam30overs() {
        showStuff();
        if (object.Equals(overStuff, "BACKBUTTON")) {
            global.itemMode = 3;
            global.description = "要回去吗？";
        } else {
            if (object.Equals(overStuff, "cam30move231")) {
                global.itemMode = 5;
                global.description = "要看看那边吗？";
            } else {
                // scurtain is offered only while showercurtainopened is false. Once the flag is
                // set, the name matches nothing and the hover clears the text.
                if (object.Equals(overStuff, "scurtain") && global.showercurtainopened == false) {
                    global.itemMode = 2;
                    global.description = "要看看淋浴房里面吗？";
                } else {
                    clearStuff();
                }
            }
        }
    }

    /// <summary>
    /// The plug is the only interactive name here apart from BACKBUTTON.
    /// </summary>
    public void cam31overs() {
        showStuff();
        if (object.Equals(overStuff, "BACKBUTTON")) {
            global.itemMode = 5;
            global.description = "要回去吗？";
        } else {
            // plughole offers itemMode 6 only while bathempty is false. Afterwards it falls
            // through to clearStuff, so the plug shows no text.
            if (object.Equals(overStuff, "plughole") && global.bathempty == false) {
                global.itemMode = 6;
                global.description = "要拔掉塞子吗？";
            } else {
                clearStuff();
            }
        }
    }

    /// <summary>
    /// Three onward views are offered, with itemMode 2, 4 and 5; BACKBUTTON uses 3.
    /// </summary>
    public void cam32overs() {
        showStuff();
        if (object.Equals(overStuff, "BACKBUTTON")) {
            global.itemMode = 3;
            global.description = "要爬回去吗？";
        } else {
            if (object.Equals(overStuff, "cam32move233")) {
                global.itemMode = 2;
                global.description = "要仔细看看吗？";
            } else {
                if (object.Equals(overStuff, "cam32move234")) {
                    global.itemMode = 4;
                    global.description = "要看看那边吗？";
                } else {
                    if (object.Equals(overStuff, "cam32move235")) {
                        global.itemMode = 5;
                        global.description = "要看看这边吗？";
                    } else {
                        clearStuff();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Only BACKBUTTON reacts here.
    /// </summary>
    public void cam33overs() {
        showStuff();
        if (object.Equals(overStuff, "BACKBUTTON")) {
            global.itemMode = 3;
            global.description = "要回去吗？";
        } else {
            clearStuff();
        }
    }

    /// <summary>
    /// cam27move232 and BACKBUTTON both set itemMode 3, each with its own text; cam34move235 offers
    /// the far end with itemMode 2.
    /// </summary>
    public void cam34overs() {
        showStuff();
        if (object.Equals(overStuff, "BACKBUTTON")) {
            global.itemMode = 3;
            global.description = "要转身吗？";
        } else {
            if (object.Equals(overStuff, "cam27move232")) {
                global.itemMode = 3;
                global.description = "要返回入口吗？";
            } else {
                if (object.Equals(overStuff, "cam34move235")) {
                    global.itemMode = 2;
                    global.description = "要看看阁楼的尽头吗？";
                } else {
                    clearStuff();
                }
            }
        }
    }

    /// <summary>
    /// BACKBUTTON and cam35move232 produce the same itemMode 5 and the same text.
    /// </summary>
    public void cam35overs() {
        showStuff();
        if (object.Equals(overStuff, "BACKBUTTON")) {
            global.itemMode = 5;
            global.description = "要回去吗？";
        } else {
            if (object.Equals(overStuff, "cam35move232")) {
                global.itemMode = 5;
                global.description = "要回去吗？";
            } else {
                clearStuff();
            }
        }
    }

    /// <summary>
    /// Only BACKBUTTON reacts here; all other colliders clear the text.
    /// </summary>
    public void cam36overs() {
        showStuff();
        if (object.Equals(overStuff, "BACKBUTTON")) {
            global.itemMode = 3;
            global.description = "要回去吗？";
        } else {
            clearStuff();
        }
    }

    /// <summary>
    /// Sets itemMode to 1 but leaves the description alone. Every handler calls it first, so a
    /// branch that writes only text ends with itemMode 1.
    /// </summary>
    public void showStuff() {
        global.itemMode = 1;
    }

    /// <summary>
    /// Fallback for unmatched names: itemMode goes back to 1 and the description is emptied.
    /// Hovering a collider with no branch therefore removes the previous text.
    /// </summary>
    public void clearStuff() {
        global.itemMode = 1;
        global.description = "";
    }

    /// <summary>
    /// Has the same effect as clearStuff.
    /// </summary>
    public void clearStuff2() {
        global.itemMode = 1;
        global.description = "";
    }

    /// <summary>
    /// Update calls this only after overStuff has matched inventorybutton, so the name test here
    /// holds on that path and itemMode becomes 3.
    /// </summary>
    public void inventorybuttonOver() {
        if (object.Equals(overStuff, "inventorybutton")) {
            global.itemMode = 3;
        } else {
            clearStuff();
        }
    }

    /// <summary>
    /// Fills the references that Update and the handlers use. main, inv, play and cameratools come
    /// from this GameObject, and global comes from the object named Main Camera. A missing
    /// component leaves null here, and the first Update that reaches its use throws. Setting
    /// CAMPOSITION to 0 makes cam0overs the active handler.
    /// </summary>
    public void Main() {
        main = GetComponent<mainstuff>();
        inv = GetComponent<maininventory>();
        // GameObject.Find sees only active objects. If none is named Main Camera, it returns null
        // and GetComponent throws.
        global = UnityEngine.GameObject.Find("Main Camera").GetComponent<globalvars>();
        play = gameObject.GetComponent<audiomanager>();
        cameratools = gameObject.GetComponent<cameramovetools>();
        global.CAMPOSITION = 0;
    }
}
