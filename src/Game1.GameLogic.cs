/*
 * Evaluates the rule sentences of the current map, first the map's own list and then each object's
 * list. Each sentence is an int array: [0] is the condition kind, [1] and [4] hold operands, [2]
 * says whether the test must hold or must fail, [3] picks the comparison and [6] the connector.
 * logicIdToType sorts [0] into groups. Object, global score and input tests go to
 * checkObjectCompare, checkGlobalScoreCompare and checkInput, and the other kinds are decided
 * inline from the victory state and logicTime. A passing sentence goes whole to logicAction, and a
 * failing one sets the shared logicAnd field from [6].
 */
using System;
using Microsoft.Xna.Framework;

namespace Xbox_360_Test_One
{
    public partial class Game1
    {
        /// <summary>
        /// Both passes call world.getCurrentMap() again on every step. If logicAction switches the
        /// current map part way through, the remaining steps index into the new map's lists.
        /// logicAnd is set true once before the map pass, so within that pass its value carries
        /// from one sentence to the next. The object pass resets it for each object. If the map has
        /// no objects, the field keeps whatever the last map sentence left. Each entry's executed
        /// flag and executed time live on the entry reached through gLogic, not in the sentence
        /// array.
        /// </summary>
        private void updateGameLogic()
        {            
            // Elements used to store the logic-sentence
            int[] thisSentence;
            
            // Needed for game logic
            logicAnd = true;

            // Update game-global-based logic
            for (int i = 0; i < world.gMap[world.getCurrentMap()].getLogicCount(); i++)
            {
                // The array comes from the sentence itself. Any value of [2] other than 0 or 1 makes
                // the sentence do nothing.
                thisSentence = world.gMap[world.getCurrentMap()].gLogic[i].getLogicIdGroup();

                // This is the "IF this is true.." portion of the logic sentence
                if (thisSentence[2] == S2_IS)
                {
                    // This part handles the Object Comparison logic sentences
                    if (logicIdToType(0, thisSentence[0]) == TYPE_OBJECT)
                    {
                        // Should this action be taken?
                        if (checkObjectCompare(thisSentence))
                        {
                            // Only S1_WHENOBJECT is tied to the executed flag. Any other condition
                            // id that logicIdToType puts in TYPE_OBJECT skips this guard and calls
                            // logicAction on every call in which the comparison holds.
                            if (thisSentence[0] == S1_WHENOBJECT)
                            {
                                // If this already has been executed, skip this!
                                if (world.gMap[world.getCurrentMap()].gLogic[i].getExecuted())
                                {
                                    // Moves on to the next map sentence without calling
                                    // logicAction and without touching logicAnd, which keeps the
                                    // value the previous sentence left. No line in this file
                                    // clears the flag, so the sentence stays quiet until the flag
                                    // is reset elsewhere.
                                    continue;
                                }
                                else
                                {
                                    // Otherwise set it to true.
                                    world.gMap[world.getCurrentMap()].gLogic[i].setExecuted(true);
                                }
                            }

                            // If so, perform the action!
                            logicAction(thisSentence);
                        }
                        else if (thisSentence[6] == S5_AND)
                        {
                            // A failed test joined by S5_AND clears logicAnd. This method never
                            // reads the field. The next failed sentence overwrites it, and a
                            // passing sentence leaves it as it is.
                            logicAnd = false;
                        }
                        else
                        {
                            // Any connector other than S5_AND, an unset one included, puts
                            // logicAnd back to true after a failed test. This undoes a false left
                            // by an earlier sentence in the same pass.
                            logicAnd = true;
                        }
                    }
                        // This handles the Global Score Comparison sentences
                    else if (logicIdToType(0, thisSentence[0]) == TYPE_GLOBALSCORE)
                    {
                        // Should this action be taken?
                        if (checkGlobalScoreCompare(thisSentence))
                        {
                            // This is the same once-only guard as for objects, keyed to
                            // S1_WHENGLOBAL instead. The flag is set before logicAction is called,
                            // so the entry already reads as executed while its action runs.
                            if (thisSentence[0] == S1_WHENGLOBAL)
                            {
                                // If this already has been executed, skip this!
                                if (world.gMap[world.getCurrentMap()].gLogic[i].getExecuted())
                                {
                                    // While the score comparison keeps holding, a sentence that
                                    // has already fired is skipped here. If the comparison later
                                    // fails, the connector branches below run, but the flag stays
                                    // set and the sentence does not fire again.
                                    continue;
                                }
                                else
                                {
                                    // Otherwise set it to true.
                                    world.gMap[world.getCurrentMap()].gLogic[i].setExecuted(true);
                                }
                            }

                            // If so, perform the action!
                            logicAction(thisSentence);
                        }
                        else if (thisSentence[6] == S5_AND)
                        {
                            // Example: [3] S3_MORE with [4] 10 fails while the global score is 10.
                            // With [6] S5_AND, that leaves logicAnd false for the sentences that
                            // follow.
                            logicAnd = false;
                        }
                        else
                        {
                            // A failed global test with any other connector sets logicAnd back to
                            // true.
                            logicAnd = true;
                        }
                    }
                        // This handles the Input logic sentences
                    else if (logicIdToType(0, thisSentence[0]) == TYPE_PUSHRELEASE)
                    {
                        // Should this action be taken?
                        if (checkInput(thisSentence))
                        {
                            // If so, perform the action!
                            logicAction(thisSentence);
                        }
                        else if (thisSentence[6] == S5_AND)
                        {
                            // Input sentences keep no executed flag or time, so logicAction runs
                            // on every call in which checkInput returns true. Only the failed case
                            // reaches this connector handling.
                            logicAnd = false;
                        }
                        else
                        {
                            // Same connector rule as the object and global branches above.
                            logicAnd = true;
                        }
                    }
                    else if (logicIdToType(0, thisSentence[0]) == TYPE_NONE || logicIdToType(0, thisSentence[0]) == TYPE_POSVALUE)
                    {
                        // Do Once runs once for as long as the executed flag stays set. It never
                        // touches logicAnd, whether it runs or not.
                        if (thisSentence[0] == S1_DOONCE)
                        {
                            // S1_DOREPEAT, handled just below, has no guard and no else branch. It
                            // calls logicAction on every call and leaves logicAnd alone as well.
                            if (!world.gMap[world.getCurrentMap()].gLogic[i].getExecuted())
                            {
                                // Marking before the call means the entry already reads as
                                // executed while logicAction runs for it.
                                world.gMap[world.getCurrentMap()].gLogic[i].setExecuted(true);

                                // If so, perform the action!
                                logicAction(thisSentence);
                            }
                        }
                        else if (thisSentence[0] == S1_DOREPEAT)
                        {
                            // If so, perform the action!
                            logicAction(thisSentence);
                        }
                        else if (thisSentence[0] == S1_WHENVICTORY) // On Victory
                        {
                            // Victory is read as getVictoryState() == 1, and defeat, in the
                            // branches further down, as 2. Any other state fails both, so those
                            // sentences fall to the connector branches.
                            if (world.getVictoryState() == 1)
                            {
                                // After the first firing the sentence stays quiet for as long as
                                // victory lasts. This inner if has no else, so that quiet case
                                // leaves logicAnd unchanged instead of setting it from [6].
                                if (!world.gMap[world.getCurrentMap()].gLogic[i].getExecuted())
                                {
                                    // The flag is set before the action, as for S1_DOONCE.
                                    world.gMap[world.getCurrentMap()].gLogic[i].setExecuted(true);

                                    // If so, perform the action!
                                    logicAction(thisSentence);
                                }
                            }
                            else if (thisSentence[6] == S5_AND)
                            {
                                // Outside victory the sentence counts as failed and sets logicAnd
                                // from [6]. The executed flag is not cleared when the state leaves
                                // 1, so the sentence does not fire on a later victory unless the
                                // flag is reset elsewhere.
                                logicAnd = false;
                            }
                            else
                            {
                                // A non-AND connector after a failed victory test returns logicAnd
                                // to true.
                                logicAnd = true;
                            }
                        }
                        else if (thisSentence[0] == S1_WHILEVICTORY) // While Victory
                        {
                            // S1_WHILEVICTORY uses no flag and calls logicAction on every call
                            // while the state stays 1.
                            if (world.getVictoryState() == 1)
                            {
                                // If so, perform the action!
                                logicAction(thisSentence);
                            }
                            else if (thisSentence[6] == S5_AND)
                            {
                                // While there is no victory, an S5_AND connector keeps logicAnd
                                // false on every call that reaches this sentence.
                                logicAnd = false;
                            }
                            else
                            {
                                // Any other connector restores logicAnd to true.
                                logicAnd = true;
                            }
                        }
                        else if (thisSentence[0] == S1_WHENLOSE) // On Defeat
                        {
                            // Defeat is state 2. S1_WHENLOSE follows the same once-only pattern as
                            // S1_WHENVICTORY, using this entry's executed flag.
                            if (world.getVictoryState() == 2)
                            {
                                // A sentence that has already fired under defeat does nothing here
                                // and leaves logicAnd unchanged.
                                if (!world.gMap[world.getCurrentMap()].gLogic[i].getExecuted())
                                {
                                    world.gMap[world.getCurrentMap()].gLogic[i].setExecuted(true);

                                    // If so, perform the action!
                                    logicAction(thisSentence);
                                }
                            }
                            else if (thisSentence[6] == S5_AND)
                            {
                                // Outside defeat, a sentence joined by S5_AND clears logicAnd.
                                logicAnd = false;
                            }
                            else
                            {
                                // Outside defeat with any other connector, logicAnd is set to
                                // true.
                                logicAnd = true;
                            }
                        }
                        else if (thisSentence[0] == S1_WHILELOSE) // While Defeat
                        {
                            // S1_WHILELOSE uses no flag and calls logicAction on every call while
                            // the state stays 2.
                            if (world.getVictoryState() == 2)
                            {
                                // If so, perform the action!
                                logicAction(thisSentence);
                            }
                            else if (thisSentence[6] == S5_AND)
                            {
                                // Any state other than 2 counts as a failed test for the connector
                                // rule.
                                logicAnd = false;
                            }
                            else
                            {
                                logicAnd = true;
                            }
                        }
                        else if (thisSentence[0] == S1_EVERYSECONDS) // Every SECONDS seconds
                        {
                            // Fires when more than [1] seconds have passed since the stored time.
                            // [1] is scaled by 1000, so logicTime is treated as thousandths of
                            // [1]'s unit. Example: stored time 5000 and [1] 2 give 7000. The
                            // sentence fires once logicTime reaches 7001 but not at 7000, because
                            // the test is strict.
                            if (world.gMap[world.getCurrentMap()].gLogic[i].getExecutedTime() + thisSentence[1] * 1000 < logicTime)
                            {
                                // The current logicTime is stored, not the old time plus the
                                // interval. Each wait therefore starts from the call that fired,
                                // and any overshoot past the interval is not carried into the next
                                // wait.
                                world.gMap[world.getCurrentMap()].gLogic[i].setExecutedTime(logicTime);

                                // If so, perform the action!
                                logicAction(thisSentence);
                            }
                            else if (thisSentence[6] == S5_AND)
                            {
                                // Between firings the timer counts as a failed test. With S5_AND
                                // it holds logicAnd false on every call until the interval has
                                // passed.
                                logicAnd = false;
                            }
                            else
                            {
                                // With any other connector, a timer that is still waiting leaves
                                // logicAnd true.
                                logicAnd = true;
                            }
                        }
                        else if (thisSentence[0] == S1_EVERYMSECONDS) // Every X milliseconds
                        {
                            // The same timer with [1] taken unscaled. Example: stored time 5000
                            // with [1] 250 fires once logicTime passes 5250. With [1] 0 it fires
                            // on every call in which logicTime has moved past the stored value.
                            if (world.gMap[world.getCurrentMap()].gLogic[i].getExecutedTime() + thisSentence[1] < logicTime)
                            {
                                // Restarts the wait from this call, as in the seconds timer.
                                world.gMap[world.getCurrentMap()].gLogic[i].setExecutedTime(logicTime);

                                // If so, perform the action!
                                logicAction(thisSentence);
                            }
                            else if (thisSentence[6] == S5_AND)
                            {
                                // A millisecond timer that is still waiting clears logicAnd when
                                // joined by S5_AND.
                                logicAnd = false;
                            }
                            else
                            {
                                // Otherwise the waiting timer sets logicAnd to true.
                                logicAnd = true;
                            }
                        }
                    }
                }
                    // This is the "IF this is NOT true.." portion of the logic sentence
                else if (thisSentence[2] == S2_ISNOT)
                {
                    // This part handles the Object Comparison logic sentences
                    if (logicIdToType(0, thisSentence[0]) == TYPE_OBJECT)
                    {
                        // Should this action be taken?
                        if (!checkObjectCompare(thisSentence))
                        {
                            // Negated object test: both the once-only flag and the action follow
                            // the comparison failing. checkObjectCompare returns false for any [3]
                            // it has no case for, so such a sentence passes this negated test.
                            if (thisSentence[0] == S1_WHENOBJECT)
                            {
                                // If this already has been executed, skip this!
                                if (world.gMap[world.getCurrentMap()].gLogic[i].getExecuted())
                                {
                                    // The flag was set the first time the comparison failed. While
                                    // the comparison keeps failing, the sentence is skipped here.
                                    // Once the comparison holds, the connector branches below set
                                    // logicAnd.
                                    continue;
                                }
                                else
                                {
                                    // Otherwise set it to true.
                                    world.gMap[world.getCurrentMap()].gLogic[i].setExecuted(true);
                                }
                            }

                            // If so, perform the action!
                            logicAction(thisSentence);
                        }
                        else if (thisSentence[6] == S5_AND)
                        {
                            // In this block a comparison that holds is the failure, so that is the
                            // case that sets logicAnd from [6].
                            logicAnd = false;
                        }
                        else
                        {
                            // A holding comparison with a non-AND connector sets logicAnd back to
                            // true.
                            logicAnd = true;
                        }
                    }
                        // This handles the Global Score Comparison sentences      
                    else if (logicIdToType(0, thisSentence[0]) == TYPE_GLOBALSCORE)
                    {
                        // Should this action be taken?
                        if (!checkGlobalScoreCompare(thisSentence))
                        {
                            // Negated global test, once only for S1_WHENGLOBAL. Example: [3]
                            // S3_LESS with [4] 5 holds while the score is below 5, so this
                            // sentence fires when the score is 5 or more.
                            if (thisSentence[0] == S1_WHENGLOBAL)
                            {
                                // If this already has been executed, skip this!
                                if (world.gMap[world.getCurrentMap()].gLogic[i].getExecuted())
                                {
                                    // Already fired: skipped with no action and no change to
                                    // logicAnd.
                                    continue;
                                }
                                else
                                {
                                    // Otherwise set it to true.
                                    world.gMap[world.getCurrentMap()].gLogic[i].setExecuted(true);
                                }
                            }

                            // If so, perform the action!
                            logicAction(thisSentence);
                        }
                        else if (thisSentence[6] == S5_AND)
                        {
                            // The comparison holds, which fails the negated sentence. With S5_AND,
                            // logicAnd is cleared.
                            logicAnd = false;
                        }
                        else
                        {
                            // With any other connector, logicAnd is set to true.
                            logicAnd = true;
                        }
                    }
                        // This handles the Input logic sentences
                    else if (logicIdToType(0, thisSentence[0]) == TYPE_PUSHRELEASE)
                    {
                        // Should this action be taken?
                        if (!checkInput(thisSentence))
                        {
                            // If so, perform the action!
                            logicAction(thisSentence);
                        }
                        else if (thisSentence[6] == S5_AND)
                        {
                            // A negated input sentence calls logicAction on every call in which
                            // checkInput returns false. A true result is the failure handled here.
                            logicAnd = false;
                        }
                        else
                        {
                            // A true input result with a non-AND connector restores logicAnd to
                            // true.
                            logicAnd = true;
                        }
                    }
                    else if (logicIdToType(0, thisSentence[0]) == TYPE_NONE)
                    {
                        // From here the S2_ISNOT block repeats the S2_IS handling unchanged. The
                        // negation in [2] is applied only to the object, global score and input
                        // checks above. These kinds test the same flag, victory state and timer
                        // conditions as when [2] is S2_IS. Only TYPE_NONE is matched here, not
                        // TYPE_POSVALUE.
                        if (thisSentence[0] == S1_DOONCE)
                        {
                            // Runs once while this entry's flag is clear, as in the S2_IS block.
                            if (!world.gMap[world.getCurrentMap()].gLogic[i].getExecuted())
                            {
                                world.gMap[world.getCurrentMap()].gLogic[i].setExecuted(true);

                                // If so, perform the action!
                                logicAction(thisSentence);
                            }
                        }
                        else if (thisSentence[0] == S1_DOREPEAT)
                        {
                            // If so, perform the action!
                            logicAction(thisSentence);
                        }
                        else if (thisSentence[0] == S1_WHENVICTORY) // On Victory
                        {
                            // Still tests for victory, state 1, the same as the S2_IS block.
                            if (world.getVictoryState() == 1)
                            {
                                // Already fired under victory: no action and no change to
                                // logicAnd.
                                if (!world.gMap[world.getCurrentMap()].gLogic[i].getExecuted())
                                {
                                    world.gMap[world.getCurrentMap()].gLogic[i].setExecuted(true);

                                    // If so, perform the action!
                                    logicAction(thisSentence);
                                }
                            }
                            else if (thisSentence[6] == S5_AND)
                            {
                                // No victory and an S5_AND connector: logicAnd is cleared.
                                logicAnd = false;
                            }
                            else
                            {
                                // No victory with another connector: logicAnd is set to true.
                                logicAnd = true;
                            }
                        }
                        else if (thisSentence[0] == S1_WHILEVICTORY) // While Victory
                        {
                            // Fires on every call while the state is 1.
                            if (world.getVictoryState() == 1)
                            {
                                // If so, perform the action!
                                logicAction(thisSentence);
                            }
                            else if (thisSentence[6] == S5_AND)
                            {
                                // Outside victory with S5_AND, logicAnd is cleared on each call.
                                logicAnd = false;
                            }
                            else
                            {
                                logicAnd = true;
                            }
                        }
                        else if (thisSentence[0] == S1_WHENLOSE) // On Defeat
                        {
                            // Defeat test on state 2, once only through the executed flag.
                            if (world.getVictoryState() == 2)
                            {
                                // Already fired under defeat: nothing runs and logicAnd keeps its
                                // value.
                                if (!world.gMap[world.getCurrentMap()].gLogic[i].getExecuted())
                                {
                                    world.gMap[world.getCurrentMap()].gLogic[i].setExecuted(true);

                                    // If so, perform the action!
                                    logicAction(thisSentence);
                                }
                            }
                            else if (thisSentence[6] == S5_AND)
                            {
                                // Outside defeat with S5_AND, logicAnd is cleared.
                                logicAnd = false;
                            }
                            else
                            {
                                logicAnd = true;
                            }
                        }
                        else if (thisSentence[0] == S1_WHILELOSE) // While Defeat
                        {
                            // Fires on every call while the state is 2.
                            if (world.getVictoryState() == 2)
                            {
                                // If so, perform the action!
                                logicAction(thisSentence);
                            }
                            else if (thisSentence[6] == S5_AND)
                            {
                                // Outside defeat with S5_AND, logicAnd is cleared on each call.
                                logicAnd = false;
                            }
                            else
                            {
                                logicAnd = true;
                            }
                        }
                        else if (thisSentence[0] == S1_EVERYSECONDS) // Every SECONDS seconds
                        {
                            // Seconds timer with the same arithmetic as in the S2_IS block. It
                            // fires once logicTime exceeds the stored time plus [1] times 1000.
                            if (world.gMap[world.getCurrentMap()].gLogic[i].getExecutedTime() + thisSentence[1] * 1000 < logicTime)
                            {
                                // The stored time becomes the current logicTime, which restarts
                                // the wait.
                                world.gMap[world.getCurrentMap()].gLogic[i].setExecutedTime(logicTime);

                                // If so, perform the action!
                                logicAction(thisSentence);
                            }
                            else if (thisSentence[6] == S5_AND)
                            {
                                // A seconds timer that is still waiting counts as failed; S5_AND
                                // clears logicAnd.
                                logicAnd = false;
                            }
                            else
                            {
                                logicAnd = true;
                            }
                        }
                        else if (thisSentence[0] == S1_EVERYMSECONDS) // Every X milliseconds
                        {
                            // Millisecond timer: fires once logicTime exceeds the stored time plus
                            // [1].
                            if (world.gMap[world.getCurrentMap()].gLogic[i].getExecutedTime() + thisSentence[1] < logicTime)
                            {
                                // Restarts the wait from this call.
                                world.gMap[world.getCurrentMap()].gLogic[i].setExecutedTime(logicTime);

                                // If so, perform the action!
                                logicAction(thisSentence);
                            }
                            else if (thisSentence[6] == S5_AND)
                            {
                                // A millisecond timer that is still waiting counts as failed;
                                // S5_AND clears logicAnd.
                                logicAnd = false;
                            }
                            else
                            {
                                logicAnd = true;
                            }
                        }
                    }
                }
            }
            
            // Update object-sentence-based logic
            for (int i = 0; i < world.gMap[world.getCurrentMap()].getObjectCount(); i++)
            {
                // Reset for each object, so a false from one object's sentences never reaches the
                // next object. Within one object it carries across that object's sentences in list
                // order.
                logicAnd = true;
                // The executed flag and time used below are read from and written to the object's
                // own entry, gObject[i].gLogic[j].
                for (int j = 0; j < world.gMap[world.getCurrentMap()].gObject[i].getLogicCount(); j++)
                {
                    // The sentence belongs to object i, but its operands are used as written.
                    // checkObjectCompare still takes the subject from [1] and the other object
                    // from [4], and i is not passed to any check.
                    thisSentence = world.gMap[world.getCurrentMap()].gObject[i].gLogic[j].getLogicIdGroup();

                    // This is the "IF this is true.." portion of the logic sentence
                    if (thisSentence[2] == S2_IS)
                    {
                        // This part handles the Object Comparison logic sentences
                        if (logicIdToType(0, thisSentence[0]) == TYPE_OBJECT)
                        {
                            // Should this action be taken?
                            if (checkObjectCompare(thisSentence))
                            {
                                // Once-only guard for S1_WHENOBJECT, kept on the object's entry.
                                if (thisSentence[0] == S1_WHENOBJECT)
                                {
                                    // If this already has been executed, skip this!
                                    if (world.gMap[world.getCurrentMap()].gObject[i].gLogic[j].getExecuted())
                                    {
                                        // continue here advances j to this object's next sentence,
                                        // not to the next object. It leaves logicAnd as the
                                        // previous sentence of this object set it.
                                        continue;
                                    }
                                    else
                                    {
                                        // Otherwise set it to true.
                                        world.gMap[world.getCurrentMap()].gObject[i].gLogic[j].setExecuted(true);
                                    }
                                }

                                // If so, perform the action!
                                logicAction(thisSentence);
                            }
                            else if (thisSentence[6] == S5_AND)
                            {
                                // A failed object test with S5_AND sets logicAnd false for the
                                // rest of this object's sentences, until another failed sentence
                                // rewrites it.
                                logicAnd = false;
                            }
                            else
                            {
                                // A failed object test with another connector sets logicAnd back
                                // to true.
                                logicAnd = true;
                            }
                        }
                            // This handles the Global Score Comparison sentences
                        else if (logicIdToType(0, thisSentence[0]) == TYPE_GLOBALSCORE)
                        {
                            // Should this action be taken?
                            if (checkGlobalScoreCompare(thisSentence))
                            {
                                // Once-only guard for S1_WHENGLOBAL on the object's entry. The
                                // score itself is read from world by index [1], not from object i.
                                if (thisSentence[0] == S1_WHENGLOBAL)
                                {
                                    // If this already has been executed, skip this!
                                    if (world.gMap[world.getCurrentMap()].gObject[i].gLogic[j].getExecuted())
                                    {
                                        // Already fired for this object: move to its next
                                        // sentence.
                                        continue;
                                    }
                                    else
                                    {
                                        // Otherwise set it to true.
                                        world.gMap[world.getCurrentMap()].gObject[i].gLogic[j].setExecuted(true);
                                    }
                                }

                                // If so, perform the action!
                                logicAction(thisSentence);
                            }
                            else if (thisSentence[6] == S5_AND)
                            {
                                // A failed global test with S5_AND clears logicAnd for this
                                // object's later sentences.
                                logicAnd = false;
                            }
                            else
                            {
                                // A failed global test with any other connector sets logicAnd to
                                // true.
                                logicAnd = true;
                            }
                        }
                            // This handles the Input logic sentences
                        else if (logicIdToType(0, thisSentence[0]) == TYPE_PUSHRELEASE)
                        {
                            // Should this action be taken?
                            if (checkInput(thisSentence))
                            {
                                // If so, perform the action!
                                logicAction(thisSentence);
                            }
                            else if (thisSentence[6] == S5_AND)
                            {
                                // The input test failed for this object's sentence; the connector
                                // rule is the same as in the map pass.
                                logicAnd = false;
                            }
                            else
                            {
                                // A failed input test with a non-AND connector restores logicAnd
                                // to true.
                                logicAnd = true;
                            }
                        }
                        else if (logicIdToType(0, thisSentence[0]) == TYPE_NONE)
                        {
                            // The object pass matches TYPE_NONE alone here; TYPE_POSVALUE is
                            // accepted only in the map pass's S2_IS block. S1_DOONCE fires once
                            // per clearing of this entry's flag, and S1_DOREPEAT below fires on
                            // every call.
                            if (thisSentence[0] == S1_DOONCE)
                            {
                                if (!world.gMap[world.getCurrentMap()].gObject[i].gLogic[j].getExecuted())
                                {
                                    // The flag is set before the action, so the entry reads as
                                    // executed while logicAction runs.
                                    world.gMap[world.getCurrentMap()].gObject[i].gLogic[j].setExecuted(true);

                                    // If so, perform the action!
                                    logicAction(thisSentence);
                                }
                            }
                            else if (thisSentence[0] == S1_DOREPEAT)
                            {
                                // If so, perform the action!
                                logicAction(thisSentence);
                            }
                            else if (thisSentence[0] == S1_WHENVICTORY) // On Victory
                            {
                                // Victory test on state 1, once only through this entry's flag.
                                if (world.getVictoryState() == 1)
                                {
                                    // Already fired under victory: no action, and logicAnd keeps
                                    // its value.
                                    if (!world.gMap[world.getCurrentMap()].gObject[i].gLogic[j].getExecuted())
                                    {
                                        world.gMap[world.getCurrentMap()].gObject[i].gLogic[j].setExecuted(true);

                                        // If so, perform the action!
                                        logicAction(thisSentence);
                                    }
                                }
                                else if (thisSentence[6] == S5_AND)
                                {
                                    // Outside victory with S5_AND, logicAnd is cleared for this
                                    // object's later sentences.
                                    logicAnd = false;
                                }
                                else
                                {
                                    // Outside victory with another connector, logicAnd is set to
                                    // true.
                                    logicAnd = true;
                                }
                            }
                            else if (thisSentence[0] == S1_WHILEVICTORY) // While Victory
                            {
                                // Fires for this object on every call while the state is 1.
                                if (world.getVictoryState() == 1)
                                {
                                    // If so, perform the action!
                                    logicAction(thisSentence);
                                }
                                else if (thisSentence[6] == S5_AND)
                                {
                                    // Outside victory with S5_AND, logicAnd is cleared on each
                                    // call.
                                    logicAnd = false;
                                }
                                else
                                {
                                    logicAnd = true;
                                }
                            }
                            else if (thisSentence[0] == S1_WHENLOSE) // On Defeat
                            {
                                // Defeat test on state 2, once only through this entry's flag.
                                if (world.getVictoryState() == 2)
                                {
                                    // Already fired under defeat: nothing runs.
                                    if (!world.gMap[world.getCurrentMap()].gObject[i].gLogic[j].getExecuted())
                                    {
                                        world.gMap[world.getCurrentMap()].gObject[i].gLogic[j].setExecuted(true);

                                        // If so, perform the action!
                                        logicAction(thisSentence);
                                    }
                                }
                                else if (thisSentence[6] == S5_AND)
                                {
                                    // Outside defeat with S5_AND, logicAnd is cleared.
                                    logicAnd = false;
                                }
                                else
                                {
                                    logicAnd = true;
                                }
                            }
                            else if (thisSentence[0] == S1_WHILELOSE) // While Defeat
                            {
                                // Fires for this object on every call while the state is 2.
                                if (world.getVictoryState() == 2)
                                {
                                    // If so, perform the action!
                                    logicAction(thisSentence);
                                }
                                else if (thisSentence[6] == S5_AND)
                                {
                                    // Outside defeat with S5_AND, logicAnd is cleared on each
                                    // call.
                                    logicAnd = false;
                                }
                                else
                                {
                                    logicAnd = true;
                                }
                            }
                            else if (thisSentence[0] == S1_EVERYSECONDS) // Every SECONDS seconds
                            {
                                // Seconds timer using this entry's own stored time. Example: a
                                // stored time of 0 with [1] 3 fires once logicTime exceeds 3000,
                                // and then stores that logicTime.
                                if (world.gMap[world.getCurrentMap()].gObject[i].gLogic[j].getExecutedTime() + thisSentence[1] * 1000 < logicTime)
                                {
                                    // The wait restarts from this call's logicTime.
                                    world.gMap[world.getCurrentMap()].gObject[i].gLogic[j].setExecutedTime(logicTime);

                                    // If so, perform the action!
                                    logicAction(thisSentence);
                                }
                                else if (thisSentence[6] == S5_AND)
                                {
                                    // A waiting seconds timer with S5_AND clears logicAnd.
                                    logicAnd = false;
                                }
                                else
                                {
                                    logicAnd = true;
                                }
                            }
                            else if (thisSentence[0] == S1_EVERYMSECONDS) // Every X milliseconds
                            {
                                // Millisecond timer. Example: [1] 100 with a stored time of 4000
                                // fires once logicTime passes 4100.
                                if (world.gMap[world.getCurrentMap()].gObject[i].gLogic[j].getExecutedTime() + thisSentence[1] < logicTime)
                                {
                                    // The wait restarts from this call's logicTime.
                                    world.gMap[world.getCurrentMap()].gObject[i].gLogic[j].setExecutedTime(logicTime);

                                    // If so, perform the action!
                                    logicAction(thisSentence);
                                }
                                else if (thisSentence[6] == S5_AND)
                                {
                                    // A waiting millisecond timer with S5_AND clears logicAnd.
                                    logicAnd = false;
                                }
                                else
                                {
                                    logicAnd = true;
                                }
                            }
                        }
                    }
                        // This is the "IF this is NOT true.." portion of the logic sentence
                    else if (thisSentence[2] == S2_ISNOT)
                    {
                        // This part handles the Object Comparison logic sentences
                        if (logicIdToType(0, thisSentence[0]) == TYPE_OBJECT)
                        {
                            // Should this action be taken?
                            if (!checkObjectCompare(thisSentence))
                            {
                                // Negated once-only object test, kept on the object's entry.
                                if (thisSentence[0] == S1_WHENOBJECT)
                                {
                                    // If this already has been executed, skip this!
                                    if (world.gMap[world.getCurrentMap()].gObject[i].gLogic[j].getExecuted())
                                    {
                                        // Already fired: skip to this object's next sentence.
                                        continue;
                                    }
                                    else
                                    {
                                        // Otherwise set it to true.
                                        world.gMap[world.getCurrentMap()].gObject[i].gLogic[j].setExecuted(true);
                                    }
                                }

                                // If so, perform the action!
                                logicAction(thisSentence);
                            }
                            else if (thisSentence[6] == S5_AND)
                            {
                                // The comparison holds, which fails the negated sentence; S5_AND
                                // clears logicAnd.
                                logicAnd = false;
                            }
                            else
                            {
                                // A holding comparison with a non-AND connector sets logicAnd back
                                // to true.
                                logicAnd = true;
                            }
                        }
                            // This handles the Global Score Comparison sentences
                        else if (logicIdToType(0, thisSentence[0]) == TYPE_GLOBALSCORE)
                        {
                            // Should this action be taken?
                            if (!checkGlobalScoreCompare(thisSentence))
                            {
                                // Negated once-only global test, kept on the object's entry.
                                if (thisSentence[0] == S1_WHENGLOBAL)
                                {
                                    // If this already has been executed, skip this!
                                    if (world.gMap[world.getCurrentMap()].gObject[i].gLogic[j].getExecuted())
                                    {
                                        // Already fired: skip to this object's next sentence.
                                        continue;
                                    }
                                    else
                                    {
                                        // Otherwise set it to true.
                                        world.gMap[world.getCurrentMap()].gObject[i].gLogic[j].setExecuted(true);
                                    }
                                }

                                // If so, perform the action!
                                logicAction(thisSentence);
                            }
                            else if (thisSentence[6] == S5_AND)
                            {
                                // The score comparison holds, which fails the negated sentence;
                                // S5_AND clears logicAnd.
                                logicAnd = false;
                            }
                            else
                            {
                                // Any other connector sets logicAnd back to true.
                                logicAnd = true;
                            }
                        }
                            // This handles the Input logic sentences
                        else if (logicIdToType(0, thisSentence[0]) == TYPE_PUSHRELEASE)
                        {
                            // Should this action be taken?
                            if (!checkInput(thisSentence))
                            {
                                // If so, perform the action!
                                logicAction(thisSentence);
                            }
                            else if (thisSentence[6] == S5_AND)
                            {
                                // checkInput returned true, which fails the negated input
                                // sentence.
                                logicAnd = false;
                            }
                            else
                            {
                                // A true input result with another connector restores logicAnd.
                                logicAnd = true;
                            }
                        }
                        else if (logicIdToType(0, thisSentence[0]) == TYPE_NONE)
                        {
                            // Negation has no effect on the Do Once sentence: it still runs
                            // once, the same as in the true block.
                            if (thisSentence[0] == S1_DOONCE)
                            {
                                if (!world.gMap[world.getCurrentMap()].gObject[i].gLogic[j].getExecuted())
                                {
                                    // Marked before the action, as in every once-only branch.
                                    world.gMap[world.getCurrentMap()].gObject[i].gLogic[j].setExecuted(true);

                                    // If so, perform the action!
                                    logicAction(thisSentence);
                                }
                            }
                            else if (thisSentence[0] == S1_DOREPEAT)
                            {
                                // If so, perform the action!
                                logicAction(thisSentence);
                            }
                            else if (thisSentence[0] == S1_WHENVICTORY) // On Victory
                            {
                                // Tests state 1, the same as the S2_IS block.
                                if (world.getVictoryState() == 1)
                                {
                                    // Already fired under victory: no action and no change to
                                    // logicAnd.
                                    if (!world.gMap[world.getCurrentMap()].gObject[i].gLogic[j].getExecuted())
                                    {
                                        world.gMap[world.getCurrentMap()].gObject[i].gLogic[j].setExecuted(true);

                                        // If so, perform the action!
                                        logicAction(thisSentence);
                                    }
                                }
                                else if (thisSentence[6] == S5_AND)
                                {
                                    // Outside victory with S5_AND, logicAnd is cleared.
                                    logicAnd = false;
                                }
                                else
                                {
                                    logicAnd = true;
                                }
                            }
                            else if (thisSentence[0] == S1_WHILEVICTORY) // While Victory
                            {
                                // Fires on every call while the state is 1.
                                if (world.getVictoryState() == 1)
                                {
                                    // If so, perform the action!
                                    logicAction(thisSentence);
                                }
                                else if (thisSentence[6] == S5_AND)
                                {
                                    logicAnd = false;
                                }
                                else
                                {
                                    logicAnd = true;
                                }
                            }
                            else if (thisSentence[0] == S1_WHENLOSE) // On Defeat
                            {
                                // Tests state 2, the same as the S2_IS block, once only.
                                if (world.getVictoryState() == 2)
                                {
                                    // Already fired under defeat: nothing runs.
                                    if (!world.gMap[world.getCurrentMap()].gObject[i].gLogic[j].getExecuted())
                                    {
                                        world.gMap[world.getCurrentMap()].gObject[i].gLogic[j].setExecuted(true);
                                        // If so, perform the action!
                                        logicAction(thisSentence);
                                    }
                                }
                                else if (thisSentence[6] == S5_AND)
                                {
                                    // Outside defeat with S5_AND, logicAnd is cleared.
                                    logicAnd = false;
                                }
                                else
                                {
                                    logicAnd = true;
                                }
                            }
                            else if (thisSentence[0] == S1_WHILELOSE) // While Defeat
                            {
                                // Fires on every call while the state is 2.
                                if (world.getVictoryState() == 2)
                                {
                                    // If so, perform the action!
                                    logicAction(thisSentence);
                                }
                                else if (thisSentence[6] == S5_AND)
                                {
                                    logicAnd = false;
                                }
                                else
                                {
                                    logicAnd = true;
                                }
                            }
                            else if (thisSentence[0] == S1_EVERYSECONDS) // Every SECONDS seconds
                            {
                                // Same seconds arithmetic as in every other block: the stored time
                                // plus [1] times 1000 must be below logicTime.
                                if (world.gMap[world.getCurrentMap()].gObject[i].gLogic[j].getExecutedTime() + thisSentence[1] * 1000 < logicTime)
                                {
                                    // The wait restarts from this call.
                                    world.gMap[world.getCurrentMap()].gObject[i].gLogic[j].setExecutedTime(logicTime);

                                    // If so, perform the action!
                                    logicAction(thisSentence);
                                }
                                else if (thisSentence[6] == S5_AND)
                                {
                                    logicAnd = false;
                                }
                                else
                                {
                                    logicAnd = true;
                                }
                            }
                            else if (thisSentence[0] == S1_EVERYMSECONDS) // Every X milliseconds
                            {
                                // Same millisecond arithmetic: the stored time plus [1] must be
                                // below logicTime.
                                if (world.gMap[world.getCurrentMap()].gObject[i].gLogic[j].getExecutedTime() + thisSentence[1] < logicTime)
                                {
                                    // The wait restarts from this call.
                                    world.gMap[world.getCurrentMap()].gObject[i].gLogic[j].setExecutedTime(logicTime);

                                    // If so, perform the action!
                                    logicAction(thisSentence);
                                }
                                else if (thisSentence[6] == S5_AND)
                                {
                                    // A waiting timer with S5_AND clears logicAnd.
                                    logicAnd = false;
                                }
                                else
                                {
                                    logicAnd = true;
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Answers the comparison in sentence[3] for the subject object at index sentence[1] of the
        /// current map. sentence[4] is either a second object index or a plain value. Every case
        /// either returns true on a match or breaks to the final return false. An unmatched [3], no
        /// qualifying object or a map with no objects all give false.
        /// </summary>
        private bool checkObjectCompare(int[] sentence)
        {
            // Both rectangles start zeroed. object1Rect gets the subject's padded bounds before
            // the switch, and the directional cases rebuild it.
            Rectangle object1Rect = new Rectangle();
            Rectangle object2Rect = new Rectangle();
            
            // X and Y move back 10 while Width and Height grow by only 10. The box therefore
            // reaches 10 pixels further left and up, but its right and bottom edges stay where the
            // object's are. Example: position (100, 50) with size (32, 32) gives X 90, Y 40, width
            // 42, height 42, spanning 90 to 132 and 40 to 82.
            object1Rect.X = world.gMap[world.getCurrentMap()].gObject[sentence[1]].getPosX() - 10;
            object1Rect.Y = world.gMap[world.getCurrentMap()].gObject[sentence[1]].getPosY() - 10;
            // The size components are cast to int, which drops any fraction before the padding is
            // added.
            object1Rect.Width = (int)world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSize().X + 10;
            object1Rect.Height = (int)world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSize().Y + 10;

            // [3] selects the test. The first group looks at box overlap between solid objects,
            // and the last five read the subject's life state or score.
            switch (sentence[3])
            {
                // S3_ANYTOUCH is true if any other object passes the layer and solid filters and
                // its padded box meets the subject's padded box.
                case S3_ANYTOUCH: // Is Colliding With SOMETHING
                    
                    for (int i = 0; i < world.gMap[world.getCurrentMap()].getObjectCount(); i++)
                    {
                        // An object counts only if it is on the subject's layer or a lower one,
                        // and both objects must have a nonzero solid state. The subject itself is
                        // excluded by index. These filters come before the second box is built.
                        if (world.gMap[world.getCurrentMap()].gObject[sentence[1]].getLayer() >=
                            world.gMap[world.getCurrentMap()].gObject[i].getLayer() &&
                            world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSolidState() != 0 &&
                            world.gMap[world.getCurrentMap()].gObject[i].getSolidState() != 0 &&
                            i != sentence[1])
                        {
                            // With both boxes padded the same way, a gap of up to 9 pixels on any
                            // side still counts. Example: a subject at x 100 with width 32 ends at
                            // 132. An object at x 141 is padded to start at 131 and meets it with
                            // 9 pixels between the real edges; at x 142 it starts at 132 and does
                            // not.
                            object2Rect.X = world.gMap[world.getCurrentMap()].gObject[i].getPosX() - 10;
                            object2Rect.Y = world.gMap[world.getCurrentMap()].gObject[i].getPosY() - 10;
                            object2Rect.Width = (int)world.gMap[world.getCurrentMap()].gObject[i].getSize().X + 10;
                            object2Rect.Height = (int)world.gMap[world.getCurrentMap()].gObject[i].getSize().Y + 10;

                            if (object1Rect.Intersects(object2Rect) ||
                                object2Rect.Intersects(object1Rect))
                            {
                                // Returns at the first match in index order; later objects are not
                                // examined.
                                return true;
                            }
                        }
                    }
                    // No object matched, so control reaches the final false.
                    break;

                // S3_TOUCHING applies the same padded test to the single object at index
                // sentence[4].
                case S3_TOUCHING:
                    
                    object2Rect.X = world.gMap[world.getCurrentMap()].gObject[sentence[4]].getPosX() - 10;
                    object2Rect.Y = world.gMap[world.getCurrentMap()].gObject[sentence[4]].getPosY() - 10;
                    object2Rect.Width = (int)world.gMap[world.getCurrentMap()].gObject[sentence[4]].getSize().X + 10;
                    object2Rect.Height = (int)world.gMap[world.getCurrentMap()].gObject[sentence[4]].getSize().Y + 10;

                    // The subject must be on the same layer as the other object or above it. A
                    // lower subject returns false at once, even when the boxes overlap.
                    if (world.gMap[world.getCurrentMap()].gObject[sentence[1]].getLayer() <
                            world.gMap[world.getCurrentMap()].gObject[sentence[4]].getLayer())
                    {
                        return false;
                    }
                    // A solid state of 0 on either object rules out contact.
                    if (world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSolidState() == 0 ||
                        world.gMap[world.getCurrentMap()].gObject[sentence[4]].getSolidState() == 0)
                    {
                        return false;
                    }
                    
                    // Both boxes are padded left and up, so gaps under 10 pixels count, as for
                    // S3_ANYTOUCH.
                    if (object1Rect.Intersects(object2Rect))
                    {
                        return true;
                    }

                    // No overlap falls through to the final false.
                    break;

                // S3_TOUCHUP tests a thin strip along the subject's bottom against the other
                // object stretched 10 pixels upward. It matches when the subject's bottom edge
                // lies inside the other object or less than 10 pixels above its top.
                case S3_TOUCHUP: // Is Colliding With specific top
                    
                    object1Rect = new Rectangle();
                    object1Rect.X = world.gMap[world.getCurrentMap()].gObject[sentence[1]].getPosX();
                    // The strip starts one tenth of the height above the bottom. Example: Y 200
                    // and height 40 give Y 236 and height 4, covering 236 to 240. Heights under 10
                    // give a strip of height 0 because of the integer division.
                    object1Rect.Y = world.gMap[world.getCurrentMap()].gObject[sentence[1]].getPosY() + (int)world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSize().Y - (int)world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSize().Y / 10;
                    object1Rect.Width = (int)world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSize().X;
                    object1Rect.Height = (int)world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSize().Y / 10;

                    // The other object is only raised, not widened. X and width are its own, Y
                    // moves up 10 and height grows 10, which keeps its bottom edge in place.
                    object2Rect = new Rectangle();
                    object2Rect.X = world.gMap[world.getCurrentMap()].gObject[sentence[4]].getPosX();
                    object2Rect.Y = world.gMap[world.getCurrentMap()].gObject[sentence[4]].getPosY() - 10;
                    object2Rect.Width = (int)world.gMap[world.getCurrentMap()].gObject[sentence[4]].getSize().X;
                    object2Rect.Height = (int)world.gMap[world.getCurrentMap()].gObject[sentence[4]].getSize().Y + 10;

                    // Same layer rule as S3_TOUCHING: a subject on a lower layer never matches.
                    if (world.gMap[world.getCurrentMap()].gObject[sentence[1]].getLayer() <
                            world.gMap[world.getCurrentMap()].gObject[sentence[4]].getLayer())
                    {
                        return false;
                    }
                    // Either object with solid state 0 ends the test with false.
                    if (world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSolidState() == 0 ||
                        world.gMap[world.getCurrentMap()].gObject[sentence[4]].getSolidState() == 0)
                    {
                        return false;
                    }

                    // Overlap of the bottom strip with the raised box decides the result.
                    if (object1Rect.Intersects(object2Rect))
                    {
                        return true;
                    }

                    break;

                // S3_TOUCHDOWN mirrors S3_TOUCHUP at the subject's top. The strip is the top tenth
                // plus 10 pixels above it, tested against the same upward-stretched box of the
                // other object.
                case S3_TOUCHDOWN: // Is Colliding With specific bottom
                    
                    object1Rect = new Rectangle();
                    object1Rect.X = world.gMap[world.getCurrentMap()].gObject[sentence[1]].getPosX();
                    // Example: a subject at Y 200 with height 40 gives a strip from 190 to 204. An
                    // object at Y 151 with height 40 is stretched to 141 through 191 and meets it,
                    // with a real gap of 9 pixels above the subject. At Y 150 it ends at 190 and
                    // does not.
                    object1Rect.Y = world.gMap[world.getCurrentMap()].gObject[sentence[1]].getPosY() - 10;
                    object1Rect.Width = (int)world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSize().X;
                    object1Rect.Height = (int)world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSize().Y / 10 + 10;

                    // The other object's box is built exactly as in S3_TOUCHUP.
                    object2Rect = new Rectangle();
                    object2Rect.X = world.gMap[world.getCurrentMap()].gObject[sentence[4]].getPosX();
                    object2Rect.Y = world.gMap[world.getCurrentMap()].gObject[sentence[4]].getPosY() - 10;
                    object2Rect.Width = (int)world.gMap[world.getCurrentMap()].gObject[sentence[4]].getSize().X;
                    object2Rect.Height = (int)world.gMap[world.getCurrentMap()].gObject[sentence[4]].getSize().Y + 10;

                    // Layer rule: a subject below the other object's layer returns false.
                    if (world.gMap[world.getCurrentMap()].gObject[sentence[1]].getLayer() <
                            world.gMap[world.getCurrentMap()].gObject[sentence[4]].getLayer())
                    {
                        return false;
                    }
                    // Solid rule: a solid state of 0 on either side returns false.
                    if (world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSolidState() == 0 ||
                        world.gMap[world.getCurrentMap()].gObject[sentence[4]].getSolidState() == 0)
                    {
                        return false;
                    }

                    // Overlap of the top strip with the other box decides the result.
                    if (object1Rect.Intersects(object2Rect))
                    {
                        return true;
                    }

                    break;

                // S3_TOUCHLEFT tests the subject's right tenth, over its full height, against the
                // other object's box padded 10 pixels left and up.
                case S3_TOUCHLEFT: // Is Colliding With specific left

                    object1Rect = new Rectangle();
                    // Example: X 100 and width 40 give a strip from 136 to 140. An object at X 149
                    // is padded to start at 139 and meets it, while one at X 150 starts at 140 and
                    // does not.
                    object1Rect.X = world.gMap[world.getCurrentMap()].gObject[sentence[1]].getPosX() + (int)world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSize().X - (int)world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSize().X / 10;
                    object1Rect.Y = world.gMap[world.getCurrentMap()].gObject[sentence[1]].getPosY();
                    object1Rect.Width = (int)world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSize().X / 10;
                    object1Rect.Height = (int)world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSize().Y;

                    object2Rect = new Rectangle();
                    // The other object's box is padded the same way as in S3_TOUCHING.
                    object2Rect.X = world.gMap[world.getCurrentMap()].gObject[sentence[4]].getPosX() - 10;
                    object2Rect.Y = world.gMap[world.getCurrentMap()].gObject[sentence[4]].getPosY() - 10;
                    object2Rect.Width = (int)world.gMap[world.getCurrentMap()].gObject[sentence[4]].getSize().X + 10;
                    object2Rect.Height = (int)world.gMap[world.getCurrentMap()].gObject[sentence[4]].getSize().Y + 10;

                    // Layer rule as in the other directional cases.
                    if (world.gMap[world.getCurrentMap()].gObject[sentence[1]].getLayer() <
                            world.gMap[world.getCurrentMap()].gObject[sentence[4]].getLayer())
                    {
                        return false;
                    }
                    // Solid rule as in the other directional cases.
                    if (world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSolidState() == 0 ||
                        world.gMap[world.getCurrentMap()].gObject[sentence[4]].getSolidState() == 0)
                    {
                        return false;
                    }

                    // Overlap of the right strip with the padded box decides the result.
                    if (object1Rect.Intersects(object2Rect))
                    {
                        return true;
                    }

                    break;

                // S3_TOUCHRIGHT tests the subject's left tenth plus 10 pixels further left. The
                // other object's right edge must lie inside that strip or less than 10 pixels left
                // of the subject.
                case S3_TOUCHRIGHT: // Is Colliding With specific right

                    object1Rect = new Rectangle();
                    // Example: X 100 and width 40 give a strip from 90 to 104. An object whose
                    // right edge is at 91 meets it, and one ending at 90 does not.
                    object1Rect.X = world.gMap[world.getCurrentMap()].gObject[sentence[1]].getPosX() - 10;
                    object1Rect.Y = world.gMap[world.getCurrentMap()].gObject[sentence[1]].getPosY();
                    object1Rect.Width = (int)world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSize().X / 10 + 10;
                    object1Rect.Height = (int)world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSize().Y;

                    object2Rect = new Rectangle();
                    // The other object's box is padded left and up, and its right edge stays its
                    // own.
                    object2Rect.X = world.gMap[world.getCurrentMap()].gObject[sentence[4]].getPosX() - 10;
                    object2Rect.Y = world.gMap[world.getCurrentMap()].gObject[sentence[4]].getPosY() - 10;
                    object2Rect.Width = (int)world.gMap[world.getCurrentMap()].gObject[sentence[4]].getSize().X + 10;
                    object2Rect.Height = (int)world.gMap[world.getCurrentMap()].gObject[sentence[4]].getSize().Y + 10;

                    // Layer rule as in the other directional cases.
                    if (world.gMap[world.getCurrentMap()].gObject[sentence[1]].getLayer() <
                            world.gMap[world.getCurrentMap()].gObject[sentence[4]].getLayer())
                    {
                        return false;
                    }
                    // Solid rule as in the other directional cases.
                    if (world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSolidState() == 0 ||
                        world.gMap[world.getCurrentMap()].gObject[sentence[4]].getSolidState() == 0)
                    {
                        return false;
                    }

                    // Overlap of the left strip with the padded box decides the result.
                    if (object1Rect.Intersects(object2Rect))
                    {
                        return true;
                    }

                    break;

                // S3_ANYTOUCHUP applies the S3_TOUCHUP geometry to every other object, with the
                // layer and solid filters folded into one condition.
                case S3_ANYTOUCHUP:

                    for (int i = 0; i < world.gMap[world.getCurrentMap()].getObjectCount(); i++)
                    {
                        // Only the subject's own index is skipped. Unlike S3_ANYTOUCH, the filters
                        // are checked together with the overlap, after both boxes are built.
                        if (i != sentence[1])
                        {
                            object1Rect = new Rectangle();
                            object1Rect.X = world.gMap[world.getCurrentMap()].gObject[sentence[1]].getPosX();
                            object1Rect.Y = world.gMap[world.getCurrentMap()].gObject[sentence[1]].getPosY() + (int)world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSize().Y - (int)world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSize().Y / 10;
                            object1Rect.Width = (int)world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSize().X;
                            object1Rect.Height = (int)world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSize().Y / 10;

                            object2Rect = new Rectangle();
                            object2Rect.X = world.gMap[world.getCurrentMap()].gObject[i].getPosX();
                            object2Rect.Y = world.gMap[world.getCurrentMap()].gObject[i].getPosY() - 10;
                            object2Rect.Width = (int)world.gMap[world.getCurrentMap()].gObject[i].getSize().X;
                            object2Rect.Height = (int)world.gMap[world.getCurrentMap()].gObject[i].getSize().Y + 10;

                            // Same filter as S3_ANYTOUCH: the other object's layer must be at or
                            // below the subject's, and both solid states must be nonzero.
                            if (world.gMap[world.getCurrentMap()].gObject[sentence[1]].getLayer() >=
                                world.gMap[world.getCurrentMap()].gObject[i].getLayer() &&
                                world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSolidState() != 0 &&
                                world.gMap[world.getCurrentMap()].gObject[i].getSolidState() != 0 &&
                                object1Rect.Intersects(object2Rect))
                            {
                                // First qualifying object in index order ends the search.
                                return true;
                            }
                        }
                    }
                    // No object qualified; control reaches the final false.
                    break;

                // S3_ANYTOUCHDOWN applies the S3_TOUCHDOWN geometry to every other object.
                case S3_ANYTOUCHDOWN:

                    for (int i = 0; i < world.gMap[world.getCurrentMap()].getObjectCount(); i++)
                    {
                        // Skips the subject itself.
                        if (i != sentence[1])
                        {
                            object1Rect = new Rectangle();
                            object1Rect.X = world.gMap[world.getCurrentMap()].gObject[sentence[1]].getPosX();
                            object1Rect.Y = world.gMap[world.getCurrentMap()].gObject[sentence[1]].getPosY() - 10;
                            object1Rect.Width = (int)world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSize().X;
                            object1Rect.Height = (int)world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSize().Y / 10 + 10;

                            object2Rect = new Rectangle();
                            object2Rect.X = world.gMap[world.getCurrentMap()].gObject[i].getPosX();
                            object2Rect.Y = world.gMap[world.getCurrentMap()].gObject[i].getPosY() - 10;
                            object2Rect.Width = (int)world.gMap[world.getCurrentMap()].gObject[i].getSize().X;
                            object2Rect.Height = (int)world.gMap[world.getCurrentMap()].gObject[i].getSize().Y + 10;

                            // Same layer and solid filter as the other any-object cases.
                            if (world.gMap[world.getCurrentMap()].gObject[sentence[1]].getLayer() >=
                                world.gMap[world.getCurrentMap()].gObject[i].getLayer() &&
                                world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSolidState() != 0 &&
                                world.gMap[world.getCurrentMap()].gObject[i].getSolidState() != 0 &&
                                object1Rect.Intersects(object2Rect))
                            {
                                // First qualifying object ends the search.
                                return true;
                            }
                        }
                    }
                    break;

                // S3_ANYTOUCHLEFT applies the S3_TOUCHLEFT geometry to every other object.
                case S3_ANYTOUCHLEFT:

                    for (int i = 0; i < world.gMap[world.getCurrentMap()].getObjectCount(); i++)
                    {
                        // Skips the subject itself.
                        if (i != sentence[1])
                        {
                            object1Rect = new Rectangle();
                            object1Rect.X = world.gMap[world.getCurrentMap()].gObject[sentence[1]].getPosX() + (int)world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSize().X - (int)world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSize().X / 10;
                            object1Rect.Y = world.gMap[world.getCurrentMap()].gObject[sentence[1]].getPosY();
                            object1Rect.Width = (int)world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSize().X / 10;
                            object1Rect.Height = (int)world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSize().Y;

                            object2Rect = new Rectangle();
                            object2Rect.X = world.gMap[world.getCurrentMap()].gObject[i].getPosX() - 10;
                            object2Rect.Y = world.gMap[world.getCurrentMap()].gObject[i].getPosY() - 10;
                            object2Rect.Width = (int)world.gMap[world.getCurrentMap()].gObject[i].getSize().X + 10;
                            object2Rect.Height = (int)world.gMap[world.getCurrentMap()].gObject[i].getSize().Y + 10;

                            // Same layer and solid filter as the other any-object cases.
                            if (world.gMap[world.getCurrentMap()].gObject[sentence[1]].getLayer() >=
                                world.gMap[world.getCurrentMap()].gObject[i].getLayer() &&
                                world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSolidState() != 0 &&
                                world.gMap[world.getCurrentMap()].gObject[i].getSolidState() != 0 &&
                                object1Rect.Intersects(object2Rect))
                            {
                                // First qualifying object ends the search.
                                return true;
                            }
                        }
                    }
                    break;
                // S3_ANYTOUCHRIGHT applies the S3_TOUCHRIGHT geometry to every other object.
                case S3_ANYTOUCHRIGHT:

                    for (int i = 0; i < world.gMap[world.getCurrentMap()].getObjectCount(); i++)
                    {
                        // Skips the subject itself.
                        if (i != sentence[1])
                        {
                            object1Rect = new Rectangle();
                            object1Rect.X = world.gMap[world.getCurrentMap()].gObject[sentence[1]].getPosX() - 10;
                            object1Rect.Y = world.gMap[world.getCurrentMap()].gObject[sentence[1]].getPosY();
                            object1Rect.Width = (int)world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSize().X / 10 + 10;
                            object1Rect.Height = (int)world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSize().Y;

                            object2Rect = new Rectangle();
                            object2Rect.X = world.gMap[world.getCurrentMap()].gObject[i].getPosX() - 10;
                            object2Rect.Y = world.gMap[world.getCurrentMap()].gObject[i].getPosY() - 10;
                            object2Rect.Width = (int)world.gMap[world.getCurrentMap()].gObject[i].getSize().X + 10;
                            object2Rect.Height = (int)world.gMap[world.getCurrentMap()].gObject[i].getSize().Y + 10;

                            // Same layer and solid filter as the other any-object cases.
                            if (world.gMap[world.getCurrentMap()].gObject[sentence[1]].getLayer() >=
                                world.gMap[world.getCurrentMap()].gObject[i].getLayer() &&
                                world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSolidState() != 0 &&
                                world.gMap[world.getCurrentMap()].gObject[i].getSolidState() != 0 &&
                                object1Rect.Intersects(object2Rect))
                            {
                                // First qualifying object ends the search.
                                return true;
                            }
                        }
                    }
                    break;
                // S3_OBJECTALIVE and S3_OBJECTDEAD read only the subject's life state. 1 counts as
                // alive and 0 as dead, so any other value makes both return false. Layer and solid
                // state play no part.
                case S3_OBJECTALIVE: // Is Alive
                    if (world.gMap[world.getCurrentMap()].gObject[sentence[1]].getLifeState() == 1)
                    {
                        return true;
                    }
                    break;

                // Dead means a life state of exactly 0.
                case S3_OBJECTDEAD: // Is Dead
                    if (world.gMap[world.getCurrentMap()].gObject[sentence[1]].getLifeState() == 0)
                    {
                        return true;
                    }
                    break;

                // The score cases compare the subject's score with the plain number in
                // sentence[4], not with another object. Example: a score of 12 with [4] 10 passes
                // S3_MORE and fails S3_LESS and S3_EQUAL.
                case S3_MORE: // Is Higher (then)
                    if (world.gMap[world.getCurrentMap()].gObject[sentence[1]].getScore() > sentence[4])
                    {
                        return true;
                    }
                    break;

                // True when the subject's score is strictly below [4].
                case S3_LESS: // Is Lower (then)
                    if (world.gMap[world.getCurrentMap()].gObject[sentence[1]].getScore() < sentence[4])
                    {
                        return true;
                    }
                    break;

                // True only on an exact match with [4].
                case S3_EQUAL: // Equals (then)
                    if (world.gMap[world.getCurrentMap()].gObject[sentence[1]].getScore() == sentence[4])
                    {
                        return true;
                    }
                    break;

            }
            // Reached by every break and by any [3] with no case.
            return false;
        }

        /// <summary>
        /// Compares the global score at index sentence[1], as returned by world.getGlobalScore,
        /// with the value in sentence[4] according to sentence[3]. Only S3_EQUAL, S3_MORE and
        /// S3_LESS have cases. Any other [3] returns false, which makes a sentence under S2_ISNOT
        /// fire.
        /// </summary>
        private bool checkGlobalScoreCompare(int[] sentence)
        {
            switch (sentence[3])
            {
                // True when the global score equals [4].
                case S3_EQUAL: // Global Score EQUALS 
                    if (sentence[4] == world.getGlobalScore(sentence[1]))
                    {
                        return true;
                    }
                    break;

                // Written with [4] on the left, so S3_MORE means the score is greater than [4].
                // With [4] 10, a score of 11 passes and 10 does not.
                case S3_MORE: // Global Score is HIGHER THAN
                    if (sentence[4] < world.getGlobalScore(sentence[1]))
                    {
                        return true;
                    }
                    break;

                // S3_LESS means the score is below [4]; with [4] 10, a score of 9 passes.
                case S3_LESS: // Global Score is LOWER THAN
                    if (sentence[4] > world.getGlobalScore(sentence[1]))
                    {
                        return true;
                    }
                    break;
            }

            // No case matched or the comparison failed.
            return false;
        }
    }
}
