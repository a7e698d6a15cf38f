/*
 * Turns the numeric ids stored in logic sentences into editor text. logicIdToString gives a short
 * label and logicIdToDescription gives a longer sentence, both chosen by a slot position and the
 * id held in that slot. logicIdToType says which kind of value a chosen id expects in the slot
 * after it. A sentence has a trigger in slot 0, "is" or "is not" in slot 2, a comparison in slot
 * 3, "then" in slot 5, an action in slot 6 and values in slots 1, 4 and 7. Each value slot is read
 * by taking the id stored one slot earlier, asking logicIdToType for its kind, then checking or
 * naming the value by that kind. Options that do not fit the context come back as "SKIP" and
 * unknown ids come back as the empty string.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

/// <summary>
/// This is the main type for your game
/// </summary>
namespace Xbox_360_Test_One
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Converts both IDs and "real values" from various editor quantities, such as sounds, and displays 
        /// to a MULTITUDE of string definitions
        /// </summary>
        private string logicIdToString(int idPlace, int idValue, int sentenceIndex)
        {
            // True when the map's own sentence list is being edited. It also hides the timer
            // triggers outside that mode and hides the object-anchored display actions inside it.
            bool gmUse = false;
            // Id stored in slot 0 of this sentence. Its type from logicIdToType decides whether
            // the object-only comparisons in slot 3 and actions in slot 6 are offered.
            int whenLogic = 0;
            // Only used by the message branch, which overwrites it before reading it.
            string gPhrase;

            // EDITOR_GLOBALLOGIC edits the logic owned by the current map, and every other mode
            // edits the logic of the currently selected object. The two sentence lists are
            // separate, so sentenceIndex must index the list that matches the mode.
            if (editor.getEditorMode() == EDITOR_GLOBALLOGIC)
            {
                gmUse = true;
                // Slot 0 is read before idPlace is looked at, so sentenceIndex must be a valid
                // index into the chosen list even when labelling slots that never use whenLogic.
                whenLogic = world.gMap[world.getCurrentMap()].gLogic[sentenceIndex].getLogicId(0);
            }
            else
            {
                gmUse = false;
                // Object mode also needs editor.getCurrentObject() to be a valid index into the
                // current map's objects, or this lookup fails before any label is chosen.
                whenLogic = world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceIndex].getLogicId(0);
            }

            // Slot 0 holds the trigger. Ids 0 to 33 each have a label. Any other id breaks out of
            // the switch, and since no later branch tests for slot 0, it ends at the final empty
            // return.
            if (idPlace == 0)
            {
                switch (idValue)
                {
                    // Ids 0 and 1 are the object triggers. logicIdToType gives them TYPE_OBJECT,
                    // and that type is what unlocks the touching, alive and dead comparisons and
                    // the object-only actions further down.
                    case 0:
                        //The when
                        return "When Object";
                    case 1:
                        //The when
                        return "While Object";
                    // Victory and defeat triggers, ids 2 to 5, have TYPE_NONE, so slot 1 after
                    // them always shows as empty.
                    case 2:
                        return "When Victory";
                    case 3:
                        return "While Victory";
                    case 4:
                        return "When Defeat";
                    case 5:
                        return "While Defeat";
                    // Ids 6 and 7 have TYPE_GLOBALSCORE, so slot 1 then expects a global score id
                    // below DEFAULT_LOGIC_COUNT.
                    case 6:
                        return "When Global";
                    case 7:
                        return "While Global";
                    // Ids 8 to 29 are controller inputs with TYPE_PUSHRELEASE, so slot 1 after
                    // them shows "P." for 0 or "R." for 1.
                    case 8:
                        return "L. Thumbstick Up";
                    case 9:
                        return "L. Thumbstick Down";
                    case 10:
                        return "L. Thumbstick Left";
                    case 11:
                        return "L. Thumbstick Right";
                    case 12:
                        return "R. Thumbstick Up";
                    case 13:
                        return "R. Thumbstick Down";
                    case 14:
                        return "R. Thumbstick Left";
                    case 15:
                        return "R. Thumbstick Right";
                    case 16:
                        return "D-Pad Up";
                    case 17:
                        return "D-Pad Down";
                    case 18:
                        return "D-Pad Left";
                    case 19:
                        return "D-Pad Right";
                    case 20:
                        return "A";
                    case 21:
                        return "B";
                    case 22:
                        return "X";
                    case 23:
                        return "Y";
                    case 24:
                        return "Start";
                    case 25:
                        return "Back";
                    // Id 26 is the right trigger and 27 the left, while 28 is the right bumper and
                    // 29 the left. A switch matches by value, so the listing order has no effect,
                    // but the same pairing appears in logicIdToType and logicIdToDescription and
                    // must stay in step with this one.
                    case 27:
                        return "L. Trigger";
                    case 26:
                        return "R. Trigger";
                    case 29:
                        return "L. Bumper";
                    case 28:
                        return "R. Bumper";
                    // Ids 32 and 33 have TYPE_NONE, so they take no value in slot 1.
                    case 32:
                        return "Do Once";
                    case 33:
                        return "Do Repeatedly";
                    // The timer triggers 30 and 31 are offered only for map logic; on an object
                    // they come back as "SKIP". Their type is TYPE_POSVALUE, so slot 1 holds the
                    // interval shown as a plain number.
                    case 30:
                        if (gmUse)
                        {
                            return "Every seconds";
                        }
                        else
                        {
                            return "SKIP";
                        }
                    case 31:
                        if (gmUse)
                        {
                            return "Every milliseconds";
                        }
                        else
                        {
                            return "SKIP";
                        }
                    default:
                        break;
                }
            }
            
            // Value slots have no fixed labels. The meaning of slot 1 comes from slot 0, slot 4
            // from slot 3 and slot 7 from slot 6, so idPlace - 1 is always 0, 3 or 6 here.
            if (idPlace == 1 || idPlace == 4 || idPlace == 7)
            {
                int previousId = 0;

                if (gmUse)
                {
                    // The earlier slot is read from the stored sentence, not passed in, so the
                    // earlier slot must be saved before this value can be labelled correctly.
                    previousId = world.gMap[world.getCurrentMap()].gLogic[sentenceIndex].getLogicId(idPlace - 1);
                }
                else
                {
                    previousId = world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceIndex].getLogicId(idPlace - 1);
                }

                // Example: slot 6 holding 42 ("play sound") gives TYPE_SOUND, so a slot 7 value of
                // 2 is shown by its sound name if 2 is below SOUND_COUNT.
                int valueType = logicIdToType(idPlace - 1, previousId);

                // Any non-negative number is accepted as is, e.g. 250 becomes "250". A negative
                // value gives an empty label.
                if (valueType == TYPE_POSVALUE)
                {
                    if (idValue >= 0)
                    {
                        return idValue.ToString();
                    }

                    return "";
                }
                else if (valueType == TYPE_OBJECT)
                {
                    // Object indices are checked against the current map only. With 5 objects,
                    // values 0 to 4 print as digits and 5 gives an empty label.
                    if (idValue >= 0 && idValue < world.gMap[world.getCurrentMap()].getObjectCount())
                    {
                        return idValue.ToString();
                    }

                    return "";
                }
                else if (valueType == TYPE_MAP)
                {
                    // Map indices are checked against the world's map count, as used by action 36
                    // ("goto map").
                    if (idValue >= 0 && idValue < world.getMapCount())
                    {
                        return idValue.ToString();
                    }

                    return "";
                }
                else if (valueType == TYPE_IMAGE)
                {
                    // Image indices run from 0 up to GAME_IMAGE_COUNT - 1, as used by action 17
                    // ("change image").
                    if (idValue >= 0 && idValue < GAME_IMAGE_COUNT)
                    {
                        return idValue.ToString();
                    }

                    return "";
                }
                else if (valueType == TYPE_SOUND)
                {
                    //should be the amount of SFX
                    if (idValue >= 0 && idValue < SOUND_COUNT)
                    {
                        // Sound is the only value kind shown by name instead of number. Its index
                        // comes from slot 6 ids 42 to 44.
                        return getSFXName(idValue);
                    }

                    return "";
                }
                else if (valueType == TYPE_GLOBALSCORE)
                {
                    // The number shown is the global score id, not the score's value, and it must
                    // be below DEFAULT_LOGIC_COUNT.
                    if (idValue >= 0 && idValue < DEFAULT_LOGIC_COUNT)
                    {
                        return idValue.ToString();
                    }

                    return "";
                }
                else if (valueType == TYPE_PUSHRELEASE)
                {
                    // Push/release values are 0 for pushed and 1 for released. Any other value
                    // shows nothing.
                    if (idValue == 0)
                    {
                        return "P.";
                    }
                    else if (idValue == 1)
                    {
                        return "R.";
                    }

                    return "";
                }
                else if (valueType == TYPE_NONE)
                {
                    // A slot whose earlier id takes no value stays blank. For example, slot 3
                    // holding 8 ("touching any") leaves slot 4 empty.
                    return "";
                }
                else if (valueType == TYPE_MESSAGE)
                {
                    // Cleared first so the empty-phrase test below only sees text fetched for this
                    // id.
                    gPhrase = "";

                    // Phrase ids run from 0 to 1023 inclusive, which is 1024 ids. Values outside
                    // that range show nothing.
                    if (idValue >= 0 && idValue <= 1023)
                    {
                        gPhrase = world.getGamePhrase(idValue);

                        // A phrase with no text still gets a visible label, e.g. id 12 shows as
                        // "Phrase 12".
                        if (gPhrase != "")
                        {
                            return gPhrase;
                        }

                        return "Phrase " + idValue.ToString();
                    }
                    return "";
                }

                // Reached only for a type none of the branches above tests, and it gives an empty
                // label.
                return "";
            }
            else if (idPlace == 8)
            {
            }
            else if (idPlace == 2)
            {
                // Slot 2 negates the constraint: 0 is "is" and 1 is "is not".
                switch (idValue)
                {
                    case 0:
                        return "is";
                    case 1:
                        return "is not";
                    default:
                        break;
                }
            }
            else if (idPlace == 3)
            {
                // Slot 3 is the comparison. Ids 0 to 2 compare numbers and are always offered; the
                // rest depend on slot 0 being an object trigger (id 0 or 1).
                switch (idValue)
                {
                    // These three have TYPE_POSVALUE, so slot 4 holds the number being compared
                    // against.
                    case 0:
                        return "more";
                    case 1:
                        return "less";
                    case 2:
                        return "equal";
                    case 3:
                        // Example: slot 0 = 0 ("When Object") has TYPE_OBJECT and gives
                        // "touching". Slot 0 = 6 ("When Global") has TYPE_GLOBALSCORE and gives
                        // "SKIP".
                        if (logicIdToType(0, whenLogic) == TYPE_OBJECT)
                        {
                            return "touching";
                        }
                        return "SKIP";
                    // The "touching any" ids 8 to 12 have TYPE_NONE, so they take no object in
                    // slot 4.
                    case 8:
                        if (logicIdToType(0, whenLogic) == TYPE_OBJECT)
                        {
                            return "touching any";
                        }
                        return "SKIP";
                    case 9:
                        if (logicIdToType(0, whenLogic) == TYPE_OBJECT)
                        {
                            return "touching any top";
                        }
                        return "SKIP";
                    case 10:
                        if (logicIdToType(0, whenLogic) == TYPE_OBJECT)
                        {
                            return "touching any bottom";
                        }
                        return "SKIP";
                    case 11:
                        if (logicIdToType(0, whenLogic) == TYPE_OBJECT)
                        {
                            return "touching any left";
                        }
                        return "SKIP";
                    case 12:
                        if (logicIdToType(0, whenLogic) == TYPE_OBJECT)
                        {
                            return "touching any right";
                        }
                        return "SKIP";
                    // Ids 4 to 7 name a side and have TYPE_OBJECT, so slot 4 then holds the object
                    // being touched.
                    case 4:
                        if (logicIdToType(0, whenLogic) == TYPE_OBJECT)
                        {
                            return "touching top";
                        }
                        return "SKIP";
                    case 5:
                        if (logicIdToType(0, whenLogic) == TYPE_OBJECT)
                        {
                            return "touching bottom";
                        }
                        return "SKIP";
                    case 6:
                        if (logicIdToType(0, whenLogic) == TYPE_OBJECT)
                        {
                            return "touching left";
                        }
                        return "SKIP";
                    case 7:
                        if (logicIdToType(0, whenLogic) == TYPE_OBJECT)
                        {
                            return "touching right";
                        }
                        return "SKIP";
                    // Alive and dead, ids 13 and 14, have TYPE_NONE and take no value in slot 4.
                    case 13:
                        if (logicIdToType(0, whenLogic) == TYPE_OBJECT)
                        {
                            return "alive";
                        }
                        return "SKIP";
                    case 14:
                        if (logicIdToType(0, whenLogic) == TYPE_OBJECT)
                        {
                            return "dead";
                        }
                        return "SKIP";
                    default:
                        break;
                }
            }
            else if (idPlace == 5)
            {
                // Slot 5 has only the one joining word. Any other id falls through to the empty
                // return.
                if (idValue == 0)
                {
                    return "then";
                }
            }
            else if (idPlace == 6)
            {
                // Slot 6 is the action. Its id also sets the kind of value slot 7 takes through
                // logicIdToType.
                switch (idValue)
                {
                    case 0:
                        return "and";
                    case 1:
                        return "win";
                    case 2:
                        return "lose";
                    // Id 3 has TYPE_MESSAGE, so slot 7 then shows phrase text.
                    case 3:
                        return "display message";
                    case 4:
                        // Ids 4 to 9 anchor output to an object, so map logic in global mode gets
                        // "SKIP" for them.
                        if (gmUse)
                        {
                            return "SKIP";
                        }

                        return "display phrase on";
                    case 5:
                        if (gmUse)
                        {
                            return "SKIP";
                        }

                        return "display phrase above";
                    // Id 6 places the global score on the object and 7 above it, and both take a
                    // global score id in slot 7.
                    case 7:
                        if (gmUse)
                        {
                            return "SKIP";
                        }

                        return "disp. gbl. score abv.";
                    case 6:
                        if (gmUse)
                        {
                            return "SKIP";
                        }

                        return "disp. gbl. score on";
                    case 8:
                        if (gmUse)
                        {
                            return "SKIP";
                        }

                        return "disp. obj. score on";
                    case 9:
                        if (gmUse)
                        {
                            return "SKIP";
                        }

                        return "disp. obj. score abv";
                    // Movement and the other object actions up to 21 take an object index in slot
                    // 7, except 17.
                    case 10:
                        return "move up";
                    case 11:
                        return "move down";
                    case 12:
                        return "move left";
                    case 13:
                        return "move right";
                    case 14:
                        return "camera on";
                    case 15:
                        return "kill object";
                    case 16:
                        return "revive object";
                    case 17:
                        if (gmUse == false)
                        {
                            // Offered only for object logic whose trigger has TYPE_OBJECT or
                            // TYPE_NONE. For example, slot 0 = 20 (the A button) has
                            // TYPE_PUSHRELEASE and gives "SKIP", while slot 0 = 32 ("Do Once")
                            // shows the label. Slot 7 then takes an image index.
                            if (logicIdToType(0, whenLogic) == TYPE_OBJECT || logicIdToType(0, whenLogic) == TYPE_NONE)
                            {
                                return "change image";
                            }
                        }
                        return "SKIP";
                    case 18:
                        return "show object";
                    case 19:
                        return "hide object";
                    case 20:
                        return "object solid";
                    case 21:
                        return "object unsolid";
                    case 22:
                        // The four spawn actions use the same mode and trigger test as "change
                        // image", and slot 7 holds an object index.
                        if (gmUse == false)
                        {
                            if (logicIdToType(0, whenLogic) == TYPE_OBJECT || logicIdToType(0, whenLogic) == TYPE_NONE)
                            {
                                return "spawn up";
                            }
                        }
                        return "SKIP";
                    case 23:
                        if (gmUse == false)
                        {
                            if (logicIdToType(0, whenLogic) == TYPE_OBJECT || logicIdToType(0, whenLogic) == TYPE_NONE)
                            {
                                return "spawn down";
                            }
                        }
                        return "SKIP";
                    case 24:
                        if (gmUse == false)
                        {
                            if (logicIdToType(0, whenLogic) == TYPE_OBJECT || logicIdToType(0, whenLogic) == TYPE_NONE)
                            {
                                return "spawn left";
                            }
                        }
                        return "SKIP";
                    case 25:
                        if (gmUse == false)
                        {
                            if (logicIdToType(0, whenLogic) == TYPE_OBJECT || logicIdToType(0, whenLogic) == TYPE_NONE)
                            {
                                return "spawn right";
                            }
                        }
                        return "SKIP";
                    case 26:
                        // Reset logic uses the same test and takes no value in slot 7.
                        if (gmUse == false)
                        {
                            if (logicIdToType(0, whenLogic) == TYPE_OBJECT || logicIdToType(0, whenLogic) == TYPE_NONE)
                            {
                                return "reset logic";
                            }
                        }
                        return "SKIP";
                    case 27:
                        // Ids 27 to 29 take a global score id in slot 7 and are offered in both
                        // modes.
                        return "add global score";
                    case 28:
                        return "minus global score";
                    case 29:
                        return "reset global score";
                    case 30:
                        // Ids 30 to 32 take an object index in slot 7.
                        return "add local score";
                    case 31:
                        return "minus local score";
                    case 32:
                        return "reset local score";
                    case 33:
                        // Ids 33 to 35 take a positive number in slot 7 and use the same mode and
                        // trigger test as the spawn actions.
                        if (gmUse == false)
                        {
                            if (logicIdToType(0, whenLogic) == TYPE_OBJECT || logicIdToType(0, whenLogic) == TYPE_NONE)
                            {
                                return "add local rand";
                            }
                        }
                        return "SKIP";
                    case 34:
                        if (gmUse == false)
                        {
                            if (logicIdToType(0, whenLogic) == TYPE_OBJECT || logicIdToType(0, whenLogic) == TYPE_NONE)
                            {
                                return "minus local rand";
                            }
                        }
                        return "SKIP";
                    case 35:
                        if (gmUse == false)
                        {
                            if (logicIdToType(0, whenLogic) == TYPE_OBJECT || logicIdToType(0, whenLogic) == TYPE_NONE)
                            {
                                return "set local rand";
                            }
                        }
                        return "SKIP";
                    case 36:
                        // Id 36 takes a map index, 37 a global score id and 38 an object index in
                        // slot 7.
                        return "goto map";
                    case 37:
                        return "goto map global";
                    case 38:
                        return "goto map local";
                    case 39:
                        return "end game";
                    case 40:
                        return "allow input";
                    case 41:
                        return "disallow input";
                    case 42:
                        // Ids 42 to 44 take a sound index, which slot 7 shows by name through
                        // getSFXName. Ids 45 and 46 take no value.
                        return "play sound";
                    case 43:
                        return "play looping sound";
                    case 44:
                        return "stop sound";
                    case 45:
                        return "stop all sounds";
                    case 46:
                        return "rumble controller";
                    default:
                        break;
                }
            }
            // Reached for slot 8, for unknown ids in any slot and for slot positions outside 0 to
            // 8.
            return "";
        }

        /// <summary>
        /// Returns the corresponding Constraint Logic from a value.
        /// </summary>
        private int logicIdToType(int idPlace, int idValue)
        {
            // Slot 0 ids map to the kind of value slot 1 expects. This table must match the
            // trigger labels above id for id, or value slots will be checked against the wrong
            // range.
            if (idPlace == 0)
            {
                switch (idValue)
                {
                    // Object triggers. TYPE_OBJECT here is also the test that allows the touching,
                    // alive and dead comparisons and several object actions.
                    case 0:
                        return TYPE_OBJECT;
                    case 1:
                        return TYPE_OBJECT;
                    case 2:
                        return TYPE_NONE;
                    case 3:
                        return TYPE_NONE;
                    case 4:
                        return TYPE_NONE;
                    case 5:
                        return TYPE_NONE;
                    case 6:
                        return TYPE_GLOBALSCORE;
                    case 7:
                        return TYPE_GLOBALSCORE;
                    // Every controller input, ids 8 to 29, reads a push or release value.
                    case 8:
                        return TYPE_PUSHRELEASE;
                    case 9:
                        return TYPE_PUSHRELEASE;
                    case 10:
                        return TYPE_PUSHRELEASE;
                    case 11:
                        return TYPE_PUSHRELEASE;
                    case 12:
                        return TYPE_PUSHRELEASE;
                    case 13:
                        return TYPE_PUSHRELEASE;
                    case 14:
                        return TYPE_PUSHRELEASE;
                    case 15:
                        return TYPE_PUSHRELEASE;
                    case 16:
                        return TYPE_PUSHRELEASE;
                    case 17:
                        return TYPE_PUSHRELEASE;
                    case 18:
                        return TYPE_PUSHRELEASE;
                    case 19:
                        return TYPE_PUSHRELEASE;
                    case 20:
                        return TYPE_PUSHRELEASE;
                    case 21:
                        return TYPE_PUSHRELEASE;
                    case 22:
                        return TYPE_PUSHRELEASE;
                    case 23:
                        return TYPE_PUSHRELEASE;
                    case 24:
                        return TYPE_PUSHRELEASE;
                    case 25:
                        return TYPE_PUSHRELEASE;
                    case 27:
                        return TYPE_PUSHRELEASE;
                    case 26:
                        return TYPE_PUSHRELEASE;
                    case 29:
                        return TYPE_PUSHRELEASE;
                    case 28:
                        return TYPE_PUSHRELEASE;
                    // The single and repeated actions take no value.
                    case 32:
                        return TYPE_NONE;
                    case 33:
                        return TYPE_NONE;
                    // The two timers take a positive interval.
                    case 30:
                        return TYPE_POSVALUE;
                    case 31:
                        return TYPE_POSVALUE;
                    default:
                        break;
                }
            }
            else if (idPlace == 1 || idPlace == 4 || idPlace == 7)
            {
                // A value slot never constrains the slot after it.
                return TYPE_NONE;
            }
            else if (idPlace == 8)
            {
                // Slot 8 has no labels and takes nothing.
                return TYPE_NONE;
            }
            else if (idPlace == 2)
            {
                // Slot 2 only negates, so neither id leads to a value.
                switch (idValue)
                {
                    case 0:
                        return TYPE_NONE;
                    case 1:
                        return TYPE_NONE;
                    default:
                        break;
                }
            }
            else if (idPlace == 3)
            {
                // The types here decide slot 4: ids 0 to 2 take a number, 3 to 7 an object, and 8
                // to 14 nothing.
                switch (idValue)
                {
                    case 0:
                        return TYPE_POSVALUE;
                    case 1:
                        return TYPE_POSVALUE;
                    case 2:
                        return TYPE_POSVALUE;
                    case 3:
                        return TYPE_OBJECT;
                    case 4:
                        return TYPE_OBJECT;
                    case 5:
                        return TYPE_OBJECT;
                    case 6:
                        return TYPE_OBJECT;
                    case 7:
                        return TYPE_OBJECT;
                    case 8:
                        return TYPE_NONE;
                    case 9:
                        return TYPE_NONE;
                    case 10:
                        return TYPE_NONE;
                    case 11:
                        return TYPE_NONE;
                    case 12:
                        return TYPE_NONE;
                    case 13:
                        return TYPE_NONE;
                    case 14:
                        return TYPE_NONE;
                    default:
                        break;
                }
            }
            else if (idPlace == 5)
            {
                if (idValue == 0)
                {
                    // Slot 5 id 0 takes no value. Other ids fall to the default TYPE_NONE at the
                    // end, which gives the same result.
                    return TYPE_NONE;
                }
            }
            else if (idPlace == 6)
            {
                // The types here decide slot 7 and must agree with the action labels, e.g. 17 is
                // TYPE_IMAGE for "change image".
                switch (idValue)
                {
                    // And, win and lose take no value.
                    case 0:
                        return TYPE_NONE;
                    case 1:
                        return TYPE_NONE;
                    case 2:
                        return TYPE_NONE;
                    // The three display-phrase actions take a phrase id from 0 to 1023.
                    case 3:
                        return TYPE_MESSAGE;
                    case 4:
                        return TYPE_MESSAGE;
                    case 5:
                        return TYPE_MESSAGE;
                    // Ids 6 and 7 show a global score and take its id.
                    case 6:
                        return TYPE_GLOBALSCORE;
                    case 7:
                        return TYPE_GLOBALSCORE;
                    // Ids 8 to 16 act on an object and take its index.
                    case 8:
                        return TYPE_OBJECT;
                    case 9:
                        return TYPE_OBJECT;
                    case 10:
                        return TYPE_OBJECT;
                    case 11:
                        return TYPE_OBJECT;
                    case 12:
                        return TYPE_OBJECT;
                    case 13:
                        return TYPE_OBJECT;
                    case 14:
                        return TYPE_OBJECT;
                    case 15:
                        return TYPE_OBJECT;
                    case 16:
                        return TYPE_OBJECT;
                    // Only "change image" takes an image index.
                    case 17:
                        return TYPE_IMAGE;
                    case 18:
                        return TYPE_OBJECT;
                    case 19:
                        return TYPE_OBJECT;
                    case 20:
                        return TYPE_OBJECT;
                    case 21:
                        return TYPE_OBJECT;
                    case 22:
                        return TYPE_OBJECT;
                    case 23:
                        return TYPE_OBJECT;
                    case 24:
                        return TYPE_OBJECT;
                    case 25:
                        return TYPE_OBJECT;
                    // Reset logic takes no value.
                    case 26:
                        return TYPE_NONE;
                    // Adding, subtracting or resetting a global score takes the score's id.
                    case 27:
                        return TYPE_GLOBALSCORE;
                    case 28:
                        return TYPE_GLOBALSCORE;
                    case 29:
                        return TYPE_GLOBALSCORE;
                    // Ids 30 to 32 change an object's score and take the object's index.
                    case 30:
                        return TYPE_OBJECT;
                    case 31:
                        return TYPE_OBJECT;
                    case 32:
                        return TYPE_OBJECT;
                    // The random score actions take the upper bound as a positive number.
                    case 33:
                        return TYPE_POSVALUE;
                    case 34:
                        return TYPE_POSVALUE;
                    case 35:
                        return TYPE_POSVALUE;
                    // Id 36 takes a map index directly, 37 a global score id and 38 an object
                    // index.
                    case 36:
                        return TYPE_MAP;
                    case 37:
                        return TYPE_GLOBALSCORE;
                    case 38:
                        return TYPE_OBJECT;
                    // End game and the two input switches take no value.
                    case 39:
                        return TYPE_NONE;
                    case 40:
                        return TYPE_NONE;
                    case 41:
                        return TYPE_NONE;
                    // Ids 42 to 44 take a sound index. Stop all sounds and rumble take none.
                    case 42:
                        return TYPE_SOUND;
                    case 43:
                        return TYPE_SOUND;
                    case 44:
                        return TYPE_SOUND;
                    case 45:
                        return TYPE_NONE;
                    case 46:
                        return TYPE_NONE;
                    default:
                        break;
                }
            }
            // Unknown ids and unknown slots all count as TYPE_NONE, so a value slot after them
            // always reads as empty.
            return TYPE_NONE;
        }

        /// <summary>
        /// Converts both IDs and "real values" to lengthy descriptions of these logical statements 
        /// and values.
        /// </summary>
        private string logicIdToDescription(int idPlace, int idValue, int sentenceIndex)
        {
            // Unlike logicIdToString, this does not read slot 0 up front, so no trigger-based
            // hiding happens here.
            bool gmUse = false;

            // EDITOR_GLOBALLOGIC again selects map logic. Here it only decides which list the
            // previous slot is read from and which actions are hidden.
            if (editor.getEditorMode() == EDITOR_GLOBALLOGIC)
            {
                gmUse = true;
            }
            else
            {
                gmUse = false;
            }

            // Slot 0 descriptions cover the same ids 0 to 33 as the short labels, and unknown ids
            // fall through to the empty return.
            if (idPlace == 0)
            {
                switch (idValue)
                {
                    // Ids 0 and 1 lead into the comparisons in slot 3 that name "the previously
                    // identified object".
                    case 0:
                        //The when
                        return "When an object...";
                    case 1:
                        //The when
                        return "While an object...";
                    case 2:
                        return "When the victory setting is achieved...";
                    case 3:
                        return "While the victory setting is achieved...";
                    case 4:
                        return "When the defeat setting is achieved...";
                    case 5:
                        return "While the defeat setting is achieved...";
                    case 6:
                        return "When a global score...";
                    case 7:
                        return "While a global score...";
                    // Thumbstick up and down are the Y-positive and Y-negative directions, and
                    // left and right are X-negative and X-positive.
                    case 8:
                        return "When the Left Thumbstick has Y-Positive action...";
                    case 9:
                        return "When the Left Thumbstick has Y-Negative action...";
                    case 10:
                        return "When the Left Thumbstick has X-Negative action...";
                    case 11:
                        return "When the Left Thumbstick has X-Positive action...";
                    case 12:
                        return "When the Right Thumbstick has Y-Positive action...";
                    case 13:
                        return "When the Right Thumbstick has Y-Negative action...";
                    case 14:
                        return "When the Right Thumbstick has X-Negative action...";
                    case 15:
                        return "When the Right Thumbstick has X-Positive action...";
                    case 16:
                        return "When the D-Pad Up Arrow...";
                    case 17:
                        return "When the D-Pad Down Arrow...";
                    case 18:
                        return "When the D-Pad Left Arrow...";
                    case 19:
                        return "When the D-Pad Right Arrow...";
                    case 20:
                        return "When the A Button...";
                    case 21:
                        return "When the B Button...";
                    case 22:
                        return "When the X Button...";
                    case 23:
                        return "When the Y Button...";
                    case 24:
                        return "When the Start Button...";
                    case 25:
                        return "When the Back Button...";
                    // The same trigger and bumper pairing as the short labels: 26 right, 27 left,
                    // 28 right, 29 left.
                    case 27:
                        return "When the Left Trigger...";
                    case 26:
                        return "When the Right Trigger...";
                    case 29:
                        return "When the Left Bumper...";
                    case 28:
                        return "When the Right Bumper...";
                    case 32:
                        return "Do Once (Single Action)";
                    case 33:
                        return "Do Repeatedly (Repeated Action)";
                    // The timer descriptions are returned in both modes; only the short labels
                    // hide them.
                    case 30:
                        return "Every (next specified value) seconds...";
                    case 31:
                        return "Every (next specified value) milliseconds...";
                    default:
                        break;
                }
            }

            // As with the short labels, the kind of slot 1, 4 or 7 comes from the id stored one
            // slot earlier.
            if (idPlace == 1 || idPlace == 4 || idPlace == 7)
            {
                int previousId = 0;

                if (gmUse)
                {
                    // The earlier slot is read from the stored sentence, so sentenceIndex must be
                    // valid for the list the mode selects.
                    previousId = world.gMap[world.getCurrentMap()].gLogic[sentenceIndex].getLogicId(idPlace - 1);
                }
                else
                {
                    previousId = world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceIndex].getLogicId(idPlace - 1);
                }

                // Example: slot 3 holding 5 ("touching bottom") gives TYPE_OBJECT, so slot 4 shows
                // the object prompt when its value is a valid object index.
                int valueType = logicIdToType(idPlace - 1, previousId);

                // Positive values get the prompt without a range check, so even a negative value
                // shows it.
                if (valueType == TYPE_POSVALUE)
                {
                    return "Select a positive value for this slot.";
                }
                else if (valueType == TYPE_OBJECT)
                {
                    // The prompt appears only while the current value is a valid object index on
                    // the current map. Otherwise the description is empty.
                    if (idValue >= 0 && idValue < world.gMap[world.getCurrentMap()].getObjectCount())
                    {
                        return "Select an object for this slot.";
                    }

                    return "";
                }
                else if (valueType == TYPE_MAP)
                {
                    if (idValue >= 0 && idValue < world.getMapCount())
                    {
                        return "Select an available map.";
                    }

                    return "";
                }
                else if (valueType == TYPE_IMAGE)
                {
                    if (idValue >= 0 && idValue < GAME_IMAGE_COUNT)
                    {
                        return "Select an available image";
                    }

                    return "";
                }
                else if (valueType == TYPE_GLOBALSCORE)
                {
                    // The prompt stresses that the slot holds a score id, not a score value. Ids
                    // must be below DEFAULT_LOGIC_COUNT.
                    if (idValue >= 0 && idValue < DEFAULT_LOGIC_COUNT)
                    {
                        return "Select a global score ID. (Refers to Global Score ID, NOT value)";
                    }

                    return "";
                }
                else if (valueType == TYPE_PUSHRELEASE)
                {
                    // The input trigger description ends in "...", and this text completes it,
                    // e.g. "When the A Button..." followed by "is pushed in.".
                    if (idValue == 0)
                    {
                        return "is pushed in.";
                    }
                    else if (idValue == 1)
                    {
                        return "is released.";
                    }

                    return "";
                }
                else if (valueType == TYPE_NONE)
                {
                    // Any other kind of value gets no description and falls to the empty return at
                    // the end of this block.
                    return "";
                }
                else if (valueType == TYPE_MESSAGE)
                {
                    // The phrase text itself is the description, with no range check and no
                    // fallback label.
                    return world.getGamePhrase(idValue);
                }

                return "";
            }
            else if (idPlace == 8)
            {
            }
            else if (idPlace == 2)
            {
                // Slot 2 describes the negation.
                switch (idValue)
                {
                    case 0:
                        return "When the sentence constraint holds.";
                    case 1:
                        return "When the sentence constraint does not hold.";
                    default:
                        break;
                }
            }
            else if (idPlace == 3)
            {
                // Comparison descriptions use the same ids as the short labels, but all are
                // returned whatever the trigger is.
                switch (idValue)
                {
                    case 0:
                        return "When the score is more than...";
                    case 1:
                        return "When the score is less than...";
                    case 2:
                        return "When the score is equal to...";
                    case 3:
                        // Touching ids 3 to 12 all note that the other object must be on the same
                        // or a lesser layer.
                        return "When the previously identified object is touching... (Must be same or lesser layer)";
                    case 8:
                        return "When the previously identified object is touching anything... (Must be same or lesser layer)";
                    case 9:
                        return "When the previously identified object is touching any object's top... (Must be same or lesser layer)";
                    case 10:
                        return "When the previously identified object is touching any object's bottom... (Must be same or lesser layer)";
                    case 11:
                        return "When the previously identified object is touching any object's left side... (Must be same or lesser layer)";
                    case 12:
                        return "When the previously identified object is touching any object's right side... (Must be same or lesser layer)";
                    case 4:
                        return "When the previously identified object is touching the top of... (Must be same or lesser layer)";
                    case 5:
                        return "When the previously identified object is touching the bottom of... (Must be same or lesser layer)";
                    case 6:
                        return "When the previously identified object is touching the left of... (Must be same or lesser layer)";
                    case 7:
                        return "When the previously identified object is touching the right of... (Must be same or lesser layer)";
                    case 13:
                        return "When the previously identified object is alive...";
                    case 14:
                        return "When the previously identified object is dead...";
                    default:
                        break;
                }
            }
            else if (idPlace == 5)
            {
                // Slot 5 describes only id 0.
                if (idValue == 0)
                {
                    return "Then...";
                }
            }
            else if (idPlace == 6)
            {
                // Action descriptions follow the same ids as the short labels. Only ids 4 and 5
                // are hidden for map logic here.
                switch (idValue)
                {
                    case 0:
                        // "And" joins this sentence to the next, so the next sentence's
                        // constraints must also hold before any action runs.
                        return "And... (the next sentences constraints must hold for action!)";
                    case 1:
                        return "Set the victory state.";
                    case 2:
                        return "Set the defeat state.";
                    case 3:
                        return "Display a message to the screen..";
                    case 4:
                        // The phrase-at-object actions need an object, so map logic gets "SKIP".
                        if (gmUse)
                        {
                            return "SKIP";
                        }

                        return "Display a message at the coordinates of an object...";
                    case 5:
                        if (gmUse)
                        {
                            return "SKIP";
                        }

                        return "Display a message above an object...";
                    // Ids 6 to 9 are described in both modes.
                    case 6:
                        return "Display the specified global score at the object's coordinates...";
                    case 7:
                        return "Display the specified global score above the specified object...";
                    case 8:
                        return "Display this object's score at the object's coordinates...";
                    case 9:
                        return "Display this object's score above the specified object...";
                    case 10:
                        return "Move the object up.";
                    case 11:
                        return "Move the object down.";
                    case 12:
                        return "Move the object left.";
                    case 13:
                        return "Move the object right.";
                    case 14:
                        return "Focus on the camera on the specified object.";
                    case 15:
                        return "Set the object's life state to dead.";
                    case 16:
                        return "Set the object's life state to alive.";
                    case 17:
                        return "Change the object's image to...";
                    case 18:
                        return "Show the object (Visible, Set by default)";
                    case 19:
                        return "Hide the object (Invisible)";
                    case 20:
                        return "Make the object solid (Set by default).";
                    case 21:
                        return "Make the object unsolid.";
                    case 22:
                        return "Spawn the next specified object above the previously specified one.";
                    case 23:
                        return "Spawn the next specified object below the previously specified one.";
                    case 24:
                        return "Spawn the next specified object to the left of the previously specified one.";
                    case 25:
                        return "Spawn the next specified object to the right of the previously specified one.";
                    case 26:
                        return "Reset the object's logic state machine.";
                    case 27:
                        // Score changes from ids 27 to 32 are by 1 or reset to 0. The amount is
                        // fixed, and slot 7 only chooses which score.
                        return "Add to the specified global score by 1.";
                    case 28:
                        return "Subtract from the specified global score by 1.";
                    case 29:
                        return "Reset the specified global score to 0.";
                    case 30:
                        return "Add to the specified object's score by 1.";
                    case 31:
                        return "Subtract from the specified object's score by 1.";
                    case 32:
                        return "Set the specified object's score to 0.";
                    case 33:
                        // For ids 33 to 35, slot 7 holds the upper bound of the random number.
                        return "Add to the specified object's score by a random number. (0-Value)";
                    case 34:
                        return "Subtract from the specified object's score by a random number. (0-Value)";
                    case 35:
                        return "Set the specified object's score to a random number. (0-Value)";
                    case 36:
                        return "Go to the specified map.";
                    case 37:
                        // Ids 37 and 38 read the target map from a score instead of from slot 7
                        // directly.
                        return "Go to the map that is equal to the specified global score.";
                    case 38:
                        return "Go to the map that is equal to the specified object's score.";
                    case 39:
                        return "End the Game. (Return to Main Menu or Game World Editor)";
                    case 40:
                        return "Allow input from the controller.";
                    case 41:
                        return "Disallow input from the controller.";
                    case 42:
                        return "Play the specified sound.";
                    case 43:
                        return "Play the specified sound in a loop.";
                    case 44:
                        return "Stop the specified sound if it is playing.";
                    case 45:
                        return "Stop all playing sounds.";
                    case 46:
                        return "Rumble the controller";
                    default:
                        break;
                }
            }
            // Reached for slot 8, for unknown ids and for slot positions outside 0 to 8.
            return "";
        }
    }
}
