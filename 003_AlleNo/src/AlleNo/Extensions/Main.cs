/*
 * Passes a ulong seed, a string and a paisdp context along a fixed chain of static stages, from
 * paisae.grxmlz through paisas.asvgwz to paisat.mbspdn, which may hand the string and context to
 * paisbt.kxuyhe. Each chained stage reduces the seed by a modulus and runs a switch-driven state
 * loop that may flip the seed or mark the stage as passed. If the stage did not pass, a second
 * loop either lets the chain continue or returns and ends it there. Only the seed changes along
 * the way; the string and context are forwarded untouched, and the only shared state is a static
 * flag in paisat. paisau.larcjs is a separate entry that starts from a fixed seed, calls
 * paisav.seglkd and turns any exception into a LicensingException.
 */
using System;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions {
   /// <summary>
   /// First stage of the chain. Its method forwards to paisaf.edqckr when either loop sets passed,
   /// and stops the whole chain when its second loop reaches the return case.
   /// </summary>
   internal static class paisae {
      /// <summary>
      /// Returns nothing, so its only effects are the seed it forwards and whether it calls the
      /// next stage at all. Because seed is a ulong passed by value, the modulus and XOR below
      /// change only this stage's copy and what it passes on.
      /// </summary>
      internal static void grxmlz(ulong seed, string text, paisdp context) {
         // Starts at 0, so if the length check in the second loop runs before the hash step, it
         // tests the text "0", a single digit.
         int hash = 0;
         // Bounds the seed below the modulus from paisfm.wxhjtb, so every later comparison works
         // on a reduced value. A zero modulus would throw DivideByZeroException, and nothing in
         // this method catches it.
         seed %= (ulong)paisfm.wxhjtb(892);
         // Initial encoded state. The default case restores it, so any decoded state that matches
         // no case sends the loop back to this start.
         int state = paisep.upeklw(103);
         // settled ends the first loop. passed records that the seed cleared the threshold test,
         // and it skips the second loop entirely.
         bool settled = false, passed = false;
         while (!settled) {
            // The state is XORed with a key before every dispatch. The values assigned inside the
            // cases are therefore encoded successors: the case that runs next is the assigned
            // value XORed with this key, not the literal number written in the case.
            state ^= paisfm.wxhjtb(14);
            switch (state) {
               case -95:
                  // Ends the first loop without passing when the seed's remainder under one
                  // modulus reaches a bound. Otherwise it moves to another encoded state.
                  if (seed % (ulong)paisfm.wxhjtb(894) >= (ulong)paisfm.wxhjtb(7)) { settled = true; break; }
                  state = -52;
                  break;
               case -94:
                  // Sets both flags when the reduced seed is at or above a threshold, so the stage
                  // skips the second loop and forwards at once.
                  if (seed >= (ulong)paisfm.wxhjtb(893)) { settled = passed = true; break; }
                  state = -55;
                  break;
               case -93:
                  // Only redirects the state through another class's lookup; neither the seed nor
                  // the flags change here.
                  state = paisei.leidyk(93);
                  break;
               case -92:
                  // Flips seed bits with a fixed mask and settles without passing. The altered
                  // seed is what the second loop and the next stage receive.
                  seed ^= (ulong)paisfm.wxhjtb(895);
                  settled = true;
                  break;
               default:
                  state = paisep.upeklw(103);
                  break;
            }
         }
         // Runs only when the threshold test did not pass. Here the stage decides between
         // continuing the chain and ending it.
         if (!passed) {
            // Computed once before the loop, so every hash taken below comes from the same number.
            ulong remainder = seed % (ulong)paisfm.wxhjtb(196);
            int step = pairsd.jwktrr(40);
            while (!passed) {
               // Uses the same XOR decoding as the first loop, but with its own key and start
               // value.
               step ^= paisfm.wxhjtb(1087);
               switch (step) {
                  case -103:
                     // Apart from the return case, this is the only exit from the loop. It passes
                     // when the hash's decimal text plus a suffix is long enough. An int's text is
                     // 1 to 11 characters long; for example, -2147483648 is 10 digits plus the
                     // sign.
                     if ((hash.ToString() + paisfl.wxhjsy(17046)).Length >= paisfm.wxhjtb(6)) { passed = true; break; }
                     step = -63;
                     break;
                  case -102:
                     step = paisei.leidyk(90);
                     break;
                  case -101:
                     // Formats the remainder and takes the string's hash. On .NET Core and later,
                     // string.GetHashCode is randomized per process, so this value and the length
                     // test that reads it can vary between runs.
                     hash = remainder.ToString(paisfl.wxhjsy(17053)).GetHashCode();
                     step = -60;
                     break;
                  case -100:
                     // Leaves without calling the next stage. Every later stage, including the
                     // final hand-off in paisat, is then skipped for this call.
                     return;
                  default:
                     step = pairsd.jwktrr(40);
                     break;
               }
            }
         }
         // Reached once either loop has set passed. Hands on the possibly reduced and flipped
         // seed, with the text and context unchanged.
         paisaf.edqckr(seed, text, context);
      }
   }
   /// <summary>
   /// Second stage. It has the same two-loop shape as paisae but its own moduli, keys and encoded
   /// states, and it is called from grxmlz once that stage passes.
   /// </summary>
   internal static class paisaf {
      internal static void edqckr(ulong seed, string text, paisdp context) {
         int hash = 0;
         // Reduces the seed again with a different modulus, so the value tested here is the
         // already reduced seed from grxmlz, taken modulo a second number.
         seed %= (ulong)paisfm.wxhjtb(896);
         int state = paisei.leidyk(104);
         bool settled = false, passed = false;
         while (!settled) {
            state ^= paisfm.wxhjtb(203);
            switch (state) {
               case -91:
                  // The successor comes from paisde.xoxrby rather than a literal, so the decoded
                  // path depends on that lookup too.
                  state = paisde.xoxrby(38);
                  break;
               case -90:
                  if (seed % (ulong)paisfm.wxhjtb(898) >= (ulong)paisfm.wxhjtb(5)) { settled = true; break; }
                  state = -49;
                  break;
               case -89:
                  if (seed >= (ulong)paisfm.wxhjtb(897)) { settled = passed = true; break; }
                  state = -63;
                  break;
               case -88:
                  // The XOR happens after this stage's modulus, so the flipped value can exceed
                  // that modulus before the next stage reduces it again.
                  seed ^= (ulong)paisfm.wxhjtb(899);
                  settled = true;
                  break;
               default:
                  state = paisei.leidyk(104);
                  break;
            }
         }
         // The second loop follows the same rules as in grxmlz: set passed to continue or return
         // to stop.
         if (!passed) {
            ulong remainder = seed % (ulong)paisfm.wxhjtb(854);
            int step = paisei.leidyk(90);
            while (!passed) {
               step ^= paisfm.wxhjtb(1084);
               switch (step) {
                  case -100:
                     // The hash text feeds the length test in the next case only if the decoded
                     // path visits this case first.
                     hash = remainder.ToString(paisfl.wxhjsy(17064)).GetHashCode();
                     step = -58;
                     break;
                  case -99:
                     if ((hash.ToString() + paisfl.wxhjsy(17066)).Length >= paisfm.wxhjtb(6)) { passed = true; break; }
                     step = -60;
                     break;
                  case -98:
                     step = paisei.leidyk(96);
                     break;
                  case -97:
                     // Stops the chain before paisag.oxxfbg is ever called.
                     return;
                  default:
                     step = paisei.leidyk(90);
                     break;
               }
            }
         }
         // Forwards to the third stage with the seed as this stage left it.
         paisag.oxxfbg(seed, text, context);
      }
   }
   /// <summary>
   /// Third stage, with the same pattern. Its start state comes from pairsi.ihxjhx, a different
   /// lookup from the earlier stages.
   /// </summary>
   internal static class paisag {
      internal static void oxxfbg(ulong seed, string text, paisdp context) {
         int hash = 0;
         // Each stage applies its own modulus. A seed that is small after one stage can pass the
         // next stage's threshold test differently.
         seed %= (ulong)paisfm.wxhjtb(900);
         int state = pairsi.ihxjhx(56);
         bool settled = false, passed = false;
         while (!settled) {
            state ^= paisfm.wxhjtb(50);
            switch (state) {
               case -103:
                  state = paisde.xoxrby(37);
                  break;
               case -102:
                  if (seed % (ulong)paisfm.wxhjtb(902) >= (ulong)paisfm.wxhjtb(43)) { settled = true; break; }
                  state = -8;
                  break;
               case -101:
                  if (seed >= (ulong)paisfm.wxhjtb(901)) { settled = passed = true; break; }
                  state = -2;
                  break;
               case -100:
                  // The mask differs from the other stages, so the same incoming seed ends up
                  // different in each stage that reaches this case.
                  seed ^= (ulong)paisfm.wxhjtb(903);
                  settled = true;
                  break;
               default:
                  state = pairsi.ihxjhx(56);
                  break;
            }
         }
         if (!passed) {
            ulong remainder = seed % (ulong)paisfm.wxhjtb(904);
            int step = paisde.xoxrby(53);
            while (!passed) {
               step ^= paisfm.wxhjtb(433);
               switch (step) {
                  case -105:
                     // After hashing, the successor is also looked up through paisde.xoxrby
                     // instead of a literal value.
                     hash = remainder.ToString(paisfl.wxhjsy(17082)).GetHashCode();
                     step = paisde.xoxrby(44);
                     break;
                  case -104:
                     if ((hash.ToString() + paisfl.wxhjsy(17084)).Length >= paisfm.wxhjtb(6)) { passed = true; break; }
                     step = -13;
                     break;
                  case -103:
                     step = -16;
                     break;
                  case -102:
                     // Ends the chain at this stage.
                     return;
                  default:
                     step = paisde.xoxrby(53);
                     break;
               }
            }
         }
         // Continues to paisah.docudg.
         paisah.docudg(seed, text, context);
      }
   }
   /// <summary>
   /// Fourth stage. Its case labels are positive, so its XOR keys and start values decode to a
   /// different range than in the earlier stages.
   /// </summary>
   internal static class paisah {
      internal static void docudg(ulong seed, string text, paisdp context) {
         int hash = 0;
         seed %= (ulong)paisfm.wxhjtb(905);
         // The start state is read straight from paisfm.wxhjtb with no intermediate lookup.
         int state = paisfm.wxhjtb(1076);
         bool settled = false, passed = false;
         while (!settled) {
            state ^= paisfm.wxhjtb(1087);
            switch (state) {
               case 102:
                  state = 59;
                  break;
               case 103:
                  if (seed % (ulong)paisfm.wxhjtb(907) >= (ulong)paisfm.wxhjtb(12)) { settled = true; break; }
                  // The failing branch also takes its successor from paisfm.wxhjtb.
                  state = paisfm.wxhjtb(801);
                  break;
               case 104:
                  if (seed >= (ulong)paisfm.wxhjtb(906)) { settled = passed = true; break; }
                  state = 58;
                  break;
               case 105:
                  seed ^= (ulong)paisfm.wxhjtb(908);
                  settled = true;
                  break;
               default:
                  state = paisfm.wxhjtb(1076);
                  break;
            }
         }
         if (!passed) {
            ulong remainder = seed % (ulong)paisfm.wxhjtb(909);
            int step = pairsd.jwktrr(33);
            while (!passed) {
               step ^= paisfm.wxhjtb(40);
               switch (step) {
                  case -90:
                     // Hashes the remainder of the seed under this stage's own modulus, not the
                     // one used by the first loop.
                     hash = remainder.ToString(paisfl.wxhjsy(17100)).GetHashCode();
                     step = -10;
                     break;
                  case -89:
                     step = -7;
                     break;
                  case -88:
                     if ((hash.ToString() + paisfl.wxhjsy(17102)).Length >= paisfm.wxhjtb(6)) { passed = true; break; }
                     step = pairsi.ihxjhx(64);
                     break;
                  case -87:
                     // Returning here skips paisai and everything after it.
                     return;
                  default:
                     step = pairsd.jwktrr(33);
                     break;
               }
            }
         }
         // Continues with the seed as this stage left it.
         paisai.ircrws(seed, text, context);
      }
   }
   /// <summary>
   /// Fifth stage, with the same two-loop pattern.
   /// </summary>
   internal static class paisai {
      internal static void ircrws(ulong seed, string text, paisdp context) {
         int hash = 0;
         seed %= (ulong)paisfm.wxhjtb(910);
         int state = paisde.xoxrby(44);
         bool settled = false, passed = false;
         while (!settled) {
            state ^= paisfm.wxhjtb(1089);
            switch (state) {
               case -106:
                  if (seed % (ulong)paisfm.wxhjtb(911) >= (ulong)paisfm.wxhjtb(5)) { settled = true; break; }
                  state = -1;
                  break;
               case -105:
                  // The threshold is read from a lookup index far from this stage's other indices.
                  // Any change to that table therefore affects this test as well.
                  if (seed >= (ulong)paisfm.wxhjtb(339)) { settled = passed = true; break; }
                  state = -16;
                  break;
               case -104:
                  state = -2;
                  break;
               case -103:
                  seed ^= (ulong)paisfm.wxhjtb(912);
                  settled = true;
                  break;
               default:
                  state = paisde.xoxrby(44);
                  break;
            }
         }
         if (!passed) {
            // The remainder modulus is also taken from a separate part of the table.
            ulong remainder = seed % (ulong)paisfm.wxhjtb(180);
            int step = paisde.xoxrby(43);
            while (!passed) {
               step ^= paisfm.wxhjtb(1088);
               switch (step) {
                  case -100:
                     if ((hash.ToString() + paisfl.wxhjsy(17118)).Length >= paisfm.wxhjtb(6)) { passed = true; break; }
                     step = paisde.xoxrby(53);
                     break;
                  case -99:
                     hash = remainder.ToString(paisfl.wxhjsy(17124)).GetHashCode();
                     step = -3;
                     break;
                  case -98:
                     step = -1;
                     break;
                  case -97:
                     // Ends the chain at the fifth stage.
                     return;
                  default:
                     step = paisde.xoxrby(43);
                     break;
               }
            }
         }
         // Continues to paisaj.geajbk.
         paisaj.geajbk(seed, text, context);
      }
   }
   /// <summary>
   /// Sixth stage. Here the threshold case appears before the remainder case in the switch, but the
   /// decoded state, not the textual order, decides which one runs first.
   /// </summary>
   internal static class paisaj {
      internal static void geajbk(ulong seed, string text, paisdp context) {
         int hash = 0;
         seed %= (ulong)paisfm.wxhjtb(913);
         int state = paisfm.wxhjtb(36);
         bool settled = false, passed = false;
         while (!settled) {
            state ^= paisfm.wxhjtb(1090);
            switch (state) {
               case 102:
                  state = 12;
                  break;
               case 103:
                  if (seed >= (ulong)paisfm.wxhjtb(914)) { settled = passed = true; break; }
                  state = 2;
                  break;
               case 104:
                  if (seed % (ulong)paisfm.wxhjtb(915) >= (ulong)paisfm.wxhjtb(5)) { settled = true; break; }
                  // The fallback successor is a lookup value, so the next case depends on
                  // paisfm.wxhjtb as well as the XOR key.
                  state = paisfm.wxhjtb(6);
                  break;
               case 105:
                  seed ^= (ulong)paisfm.wxhjtb(916);
                  settled = true;
                  break;
               default:
                  state = paisfm.wxhjtb(36);
                  break;
            }
         }
         if (!passed) {
            // A modulus of 1 would make the remainder 0, and every hash below would then come from
            // the same formatted text.
            ulong remainder = seed % (ulong)paisfm.wxhjtb(9);
            int step = pairsd.jwktrr(35);
            while (!passed) {
               step ^= paisfm.wxhjtb(557);
               switch (step) {
                  case -102:
                     if ((hash.ToString() + paisfl.wxhjsy(17135)).Length >= paisfm.wxhjtb(6)) { passed = true; break; }
                     step = pairsi.ihxjhx(56);
                     break;
                  case -101:
                     hash = remainder.ToString(paisfl.wxhjsy(17142)).GetHashCode();
                     step = -8;
                     break;
                  case -100:
                     step = -2;
                     break;
                  case -99:
                     // Stops before paisak.trhtcw.
                     return;
                  default:
                     step = pairsd.jwktrr(35);
                     break;
               }
            }
         }
         // Continues with the seed unchanged by this stage's second loop, since that loop never
         // writes the seed.
         paisak.trhtcw(seed, text, context);
      }
   }
   /// <summary>
   /// Seventh stage, same pattern. Its second loop uses suffix strings from a lower part of the
   /// string table than the stages before it.
   /// </summary>
   internal static class paisak {
      internal static void trhtcw(ulong seed, string text, paisdp context) {
         int hash = 0;
         seed %= (ulong)paisfm.wxhjtb(917);
         int state = paisei.leidyk(95);
         bool settled = false, passed = false;
         while (!settled) {
            state ^= paisfm.wxhjtb(14);
            switch (state) {
               case -90:
                  if (seed >= (ulong)paisfm.wxhjtb(918)) { settled = passed = true; break; }
                  state = -64;
                  break;
               case -89:
                  state = -49;
                  break;
               case -88:
                  // The bound in this remainder test is the same lookup used as the length
                  // threshold in every second loop.
                  if (seed % (ulong)paisfm.wxhjtb(919) >= (ulong)paisfm.wxhjtb(6)) { settled = true; break; }
                  state = -63;
                  break;
               case -87:
                  seed ^= (ulong)paisfm.wxhjtb(920);
                  settled = true;
                  break;
               default:
                  state = paisei.leidyk(95);
                  break;
            }
         }
         if (!passed) {
            ulong remainder = seed % (ulong)paisfm.wxhjtb(921);
            int step = paisde.xoxrby(43);
            while (!passed) {
               step ^= paisfm.wxhjtb(47);
               switch (step) {
                  case -95:
                     // passed becomes true here, and the loop ends before the hash case runs
                     // again.
                     if ((hash.ToString() + paisfl.wxhjsy(16897)).Length >= paisfm.wxhjtb(6)) { passed = true; break; }
                     step = -5;
                     break;
                  case -94:
                     step = paisde.xoxrby(37);
                     break;
                  case -93:
                     hash = remainder.ToString(paisfl.wxhjsy(16904)).GetHashCode();
                     step = -2;
                     break;
                  case -92:
                     // Ends the chain at the seventh stage.
                     return;
                  default:
                     step = paisde.xoxrby(43);
                     break;
               }
            }
         }
         // Continues to paisal.kbfsec.
         paisal.kbfsec(seed, text, context);
      }
   }
   /// <summary>
   /// Eighth stage, same two-loop pattern.
   /// </summary>
   internal static class paisal {
      internal static void kbfsec(ulong seed, string text, paisdp context) {
         int hash = 0;
         seed %= (ulong)paisfm.wxhjtb(922);
         // The start state is a table value, and the XOR key below decodes it into the positive
         // case range.
         int state = paisfm.wxhjtb(7);
         bool settled = false, passed = false;
         while (!settled) {
            state ^= paisfm.wxhjtb(1084);
            switch (state) {
               case 95:
                  if (seed >= (ulong)paisfm.wxhjtb(923)) { settled = passed = true; break; }
                  state = 59;
                  break;
               case 96:
                  // Fails the stage without passing when the remainder reaches the bound. The seed
                  // is then not flipped unless the decoded path visits the XOR case before this
                  // one.
                  if (seed % (ulong)paisfm.wxhjtb(924) >= (ulong)paisfm.wxhjtb(52)) { settled = true; break; }
                  state = 57;
                  break;
               case 97:
                  state = paisfm.wxhjtb(26);
                  break;
               case 98:
                  seed ^= (ulong)paisfm.wxhjtb(925);
                  settled = true;
                  break;
               default:
                  state = paisfm.wxhjtb(7);
                  break;
            }
         }
         if (!passed) {
            ulong remainder = seed % (ulong)paisfm.wxhjtb(540);
            int step = paisei.leidyk(91);
            while (!passed) {
               step ^= paisfm.wxhjtb(47);
               switch (step) {
                  case -101:
                     hash = remainder.ToString(paisfl.wxhjsy(16915)).GetHashCode();
                     step = -62;
                     break;
                  case -100:
                     step = -61;
                     break;
                  case -99:
                     if ((hash.ToString() + paisfl.wxhjsy(16917)).Length >= paisfm.wxhjtb(6)) { passed = true; break; }
                     step = pairsd.jwktrr(46);
                     break;
                  case -98:
                     // Stops before paisam.wikgut.
                     return;
                  default:
                     step = paisei.leidyk(91);
                     break;
               }
            }
         }
         // Continues the chain.
         paisam.wikgut(seed, text, context);
      }
   }
   /// <summary>
   /// Ninth stage, same pattern.
   /// </summary>
   internal static class paisam {
      internal static void wikgut(ulong seed, string text, paisdp context) {
         int hash = 0;
         seed %= (ulong)paisfm.wxhjtb(926);
         int state = paisei.leidyk(91);
         bool settled = false, passed = false;
         while (!settled) {
            state ^= paisfm.wxhjtb(47);
            switch (state) {
               case -103:
                  state = -58;
                  break;
               case -102:
                  // Uses a modulus taken from a different area of the table than its neighbours.
                  if (seed % (ulong)paisfm.wxhjtb(289) >= (ulong)paisfm.wxhjtb(37)) { settled = true; break; }
                  state = -61;
                  break;
               case -101:
                  if (seed >= (ulong)paisfm.wxhjtb(927)) { settled = passed = true; break; }
                  state = paisei.leidyk(96);
                  break;
               case -100:
                  seed ^= (ulong)paisfm.wxhjtb(928);
                  settled = true;
                  break;
               default:
                  state = paisei.leidyk(91);
                  break;
            }
         }
         if (!passed) {
            ulong remainder = seed % (ulong)paisfm.wxhjtb(929);
            int step = paisde.xoxrby(34);
            while (!passed) {
               step ^= paisfm.wxhjtb(1090);
               switch (step) {
                  case -99:
                     step = -9;
                     break;
                  case -98:
                     hash = remainder.ToString(paisfl.wxhjsy(16933)).GetHashCode();
                     // The successor after hashing comes from pairsi.ihxjhx.
                     step = pairsi.ihxjhx(60);
                     break;
                  case -97:
                     if ((hash.ToString() + paisfl.wxhjsy(16935)).Length >= paisfm.wxhjtb(6)) { passed = true; break; }
                     step = -54;
                     break;
                  case -96:
                     // Ends the chain at the ninth stage.
                     return;
                  default:
                     step = paisde.xoxrby(34);
                     break;
               }
            }
         }
         // Continues to paisan.alymnp.
         paisan.alymnp(seed, text, context);
      }
   }
   /// <summary>
   /// Tenth stage, same pattern.
   /// </summary>
   internal static class paisan {
      internal static void alymnp(ulong seed, string text, paisdp context) {
         int hash = 0;
         seed %= (ulong)paisfm.wxhjtb(930);
         int state = pairsd.jwktrr(36);
         bool settled = false, passed = false;
         while (!settled) {
            state ^= paisfm.wxhjtb(1084);
            switch (state) {
               case -106:
                  if (seed >= (ulong)paisfm.wxhjtb(931)) { settled = passed = true; break; }
                  state = -61;
                  break;
               case -105:
                  // This redirect goes through paisep.upeklw, so the path depends on one more
                  // lookup class.
                  state = paisep.upeklw(111);
                  break;
               case -104:
                  if (seed % (ulong)paisfm.wxhjtb(932) >= (ulong)paisfm.wxhjtb(43)) { settled = true; break; }
                  state = -62;
                  break;
               case -103:
                  seed ^= (ulong)paisfm.wxhjtb(933);
                  settled = true;
                  break;
               default:
                  state = pairsd.jwktrr(36);
                  break;
            }
         }
         if (!passed) {
            ulong remainder = seed % (ulong)paisfm.wxhjtb(934);
            int step = pairsd.jwktrr(33);
            while (!passed) {
               step ^= paisfm.wxhjtb(40);
               switch (step) {
                  case -91:
                     step = pairsi.ihxjhx(52);
                     break;
                  case -90:
                     hash = remainder.ToString(paisfl.wxhjsy(16952)).GetHashCode();
                     step = -7;
                     break;
                  case -89:
                     if ((hash.ToString() + paisfl.wxhjsy(16954)).Length >= paisfm.wxhjtb(6)) { passed = true; break; }
                     step = -10;
                     break;
                  case -88:
                     // Ends the chain here.
                     return;
                  default:
                     step = pairsd.jwktrr(33);
                     break;
               }
            }
         }
         // Continues to paisao.lyhymn.
         paisao.lyhymn(seed, text, context);
      }
   }
   /// <summary>
   /// Eleventh stage, same pattern.
   /// </summary>
   internal static class paisao {
      internal static void lyhymn(ulong seed, string text, paisdp context) {
         int hash = 0;
         seed %= (ulong)paisfm.wxhjtb(935);
         int state = pairsi.ihxjhx(65);
         bool settled = false, passed = false;
         while (!settled) {
            state ^= paisfm.wxhjtb(31);
            switch (state) {
               case -111:
                  state = -27;
                  break;
               case -110:
                  if (seed % (ulong)paisfm.wxhjtb(937) >= (ulong)paisfm.wxhjtb(43)) { settled = true; break; }
                  state = -32;
                  break;
               case -109:
                  if (seed >= (ulong)paisfm.wxhjtb(936)) { settled = passed = true; break; }
                  state = -26;
                  break;
               case -108:
                  seed ^= (ulong)paisfm.wxhjtb(938);
                  settled = true;
                  break;
               default:
                  state = pairsi.ihxjhx(65);
                  break;
            }
         }
         if (!passed) {
            ulong remainder = seed % (ulong)paisfm.wxhjtb(664);
            // The second loop starts from a table value and decodes into positive case labels.
            int step = paisfm.wxhjtb(8);
            while (!passed) {
               step ^= paisfm.wxhjtb(28);
               switch (step) {
                  case 105:
                     hash = remainder.ToString(paisfl.wxhjsy(16974)).GetHashCode();
                     step = 7;
                     break;
                  case 106:
                     step = 6;
                     break;
                  case 107:
                     if ((hash.ToString() + paisfl.wxhjsy(16976)).Length >= paisfm.wxhjtb(6)) { passed = true; break; }
                     // If the length test fails, the successor is a table value, and the loop
                     // keeps running until it passes or returns.
                     step = paisfm.wxhjtb(0);
                     break;
                  case 108:
                     // Ends the chain at the eleventh stage.
                     return;
                  default:
                     step = paisfm.wxhjtb(8);
                     break;
               }
            }
         }
         // Continues to paisap.cmiitz.
         paisap.cmiitz(seed, text, context);
      }
   }
   /// <summary>
   /// Twelfth stage, same pattern.
   /// </summary>
   internal static class paisap {
      internal static void cmiitz(ulong seed, string text, paisdp context) {
         int hash = 0;
         seed %= (ulong)paisfm.wxhjtb(939);
         int state = paisde.xoxrby(55);
         bool settled = false, passed = false;
         while (!settled) {
            state ^= paisfm.wxhjtb(558);
            switch (state) {
               case -112:
                  if (seed % (ulong)paisfm.wxhjtb(941) >= (ulong)paisfm.wxhjtb(5)) { settled = true; break; }
                  state = -30;
                  break;
               case -111:
                  if (seed >= (ulong)paisfm.wxhjtb(940)) { settled = passed = true; break; }
                  // On the failing branch, the successor is looked up through paisde.xoxrby.
                  state = paisde.xoxrby(50);
                  break;
               case -110:
                  state = -29;
                  break;
               case -109:
                  seed ^= (ulong)paisfm.wxhjtb(942);
                  settled = true;
                  break;
               default:
                  state = paisde.xoxrby(55);
                  break;
            }
         }
         if (!passed) {
            ulong remainder = seed % (ulong)paisfm.wxhjtb(943);
            // The start and key of the second loop both come from paisfm.wxhjtb.
            int step = paisfm.wxhjtb(1061);
            while (!passed) {
               step ^= paisfm.wxhjtb(583);
               switch (step) {
                  case 108:
                     step = paisfm.wxhjtb(487);
                     break;
                  case 109:
                     if ((hash.ToString() + paisfl.wxhjsy(17004)).Length >= paisfm.wxhjtb(6)) { passed = true; break; }
                     step = 29;
                     break;
                  case 110:
                     hash = remainder.ToString(paisfl.wxhjsy(17011)).GetHashCode();
                     step = 31;
                     break;
                  case 111:
                     // Ends the chain here.
                     return;
                  default:
                     step = paisfm.wxhjtb(1061);
                     break;
               }
            }
         }
         // Continues to paisaq.cktyes.
         paisaq.cktyes(seed, text, context);
      }
   }
   /// <summary>
   /// Thirteenth stage, same pattern.
   /// </summary>
   internal static class paisaq {
      internal static void cktyes(ulong seed, string text, paisdp context) {
         int hash = 0;
         seed %= (ulong)paisfm.wxhjtb(944);
         int state = paisep.upeklw(105);
         bool settled = false, passed = false;
         while (!settled) {
            state ^= paisfm.wxhjtb(40);
            switch (state) {
               case -100:
                  state = -62;
                  break;
               case -99:
                  if (seed >= (ulong)paisfm.wxhjtb(945)) { settled = passed = true; break; }
                  state = -64;
                  break;
               case -98:
                  // The modulus and the bound both come from the table. If the bound is not below
                  // the modulus, this test can never end the loop.
                  if (seed % (ulong)paisfm.wxhjtb(486) >= (ulong)paisfm.wxhjtb(8)) { settled = true; break; }
                  state = -63;
                  break;
               case -97:
                  seed ^= (ulong)paisfm.wxhjtb(946);
                  settled = true;
                  break;
               default:
                  state = paisep.upeklw(105);
                  break;
            }
         }
         if (!passed) {
            ulong remainder = seed % (ulong)paisfm.wxhjtb(297);
            int step = paisfm.wxhjtb(1);
            while (!passed) {
               step ^= paisfm.wxhjtb(14);
               switch (step) {
                  case 103:
                     step = 15;
                     break;
                  case 104:
                     if ((hash.ToString() + paisfl.wxhjsy(16906)).Length >= paisfm.wxhjtb(6)) { passed = true; break; }
                     step = 2;
                     break;
                  case 105:
                     hash = remainder.ToString(paisfl.wxhjsy(16913)).GetHashCode();
                     step = paisfm.wxhjtb(0);
                     break;
                  case 106:
                     // Stops before paisar.ruvydz.
                     return;
                  default:
                     step = paisfm.wxhjtb(1);
                     break;
               }
            }
         }
         // Continues the chain.
         paisar.ruvydz(seed, text, context);
      }
   }
   /// <summary>
   /// Fourteenth stage, same pattern.
   /// </summary>
   internal static class paisar {
      internal static void ruvydz(ulong seed, string text, paisdp context) {
         int hash = 0;
         seed %= (ulong)paisfm.wxhjtb(947);
         int state = paisde.xoxrby(34);
         bool settled = false, passed = false;
         while (!settled) {
            state ^= paisfm.wxhjtb(50);
            switch (state) {
               case -114:
                  if (seed % (ulong)paisfm.wxhjtb(594) >= (ulong)paisfm.wxhjtb(52)) { settled = true; break; }
                  state = -11;
                  break;
               case -113:
                  state = -21;
                  break;
               case -112:
                  if (seed >= (ulong)paisfm.wxhjtb(948)) { settled = passed = true; break; }
                  state = paisei.leidyk(84);
                  break;
               case -111:
                  seed ^= (ulong)paisfm.wxhjtb(949);
                  settled = true;
                  break;
               default:
                  state = paisde.xoxrby(34);
                  break;
            }
         }
         if (!passed) {
            ulong remainder = seed % (ulong)paisfm.wxhjtb(950);
            int step = paisfm.wxhjtb(54);
            while (!passed) {
               step ^= paisfm.wxhjtb(831);
               switch (step) {
                  case 115:
                     step = 22;
                     break;
                  case 116:
                     if ((hash.ToString() + paisfl.wxhjsy(16924)).Length >= paisfm.wxhjtb(6)) { passed = true; break; }
                     step = 19;
                     break;
                  case 117:
                     hash = remainder.ToString(paisfl.wxhjsy(16931)).GetHashCode();
                     // After hashing, the successor is read from the table.
                     step = paisfm.wxhjtb(55);
                     break;
                  case 118:
                     // Ends the chain at the fourteenth stage.
                     return;
                  default:
                     step = paisfm.wxhjtb(54);
                     break;
               }
            }
         }
         // Continues to paisas.asvgwz.
         paisas.asvgwz(seed, text, context);
      }
   }
   /// <summary>
   /// Last stage with the two-loop pattern. When its checks pass, it hands off to paisat instead of
   /// to another stage of the same shape.
   /// </summary>
   internal static class paisas {
      internal static void asvgwz(ulong seed, string text, paisdp context) {
         int hash = 0;
         seed %= (ulong)paisfm.wxhjtb(951);
         int state = paisde.xoxrby(53);
         bool settled = false, passed = false;
         while (!settled) {
            state ^= paisfm.wxhjtb(203);
            switch (state) {
               case -103:
                  if (seed >= (ulong)paisfm.wxhjtb(952)) { settled = passed = true; break; }
                  state = -3;
                  break;
               case -102:
                  if (seed % (ulong)paisfm.wxhjtb(623) >= (ulong)paisfm.wxhjtb(52)) { settled = true; break; }
                  state = -5;
                  break;
               case -101:
                  state = paisde.xoxrby(43);
                  break;
               case -100:
                  seed ^= (ulong)paisfm.wxhjtb(953);
                  settled = true;
                  break;
               default:
                  state = paisde.xoxrby(53);
                  break;
            }
         }
         if (!passed) {
            ulong remainder = seed % (ulong)paisfm.wxhjtb(954);
            int step = paisfm.wxhjtb(39);
            while (!passed) {
               step ^= paisfm.wxhjtb(831);
               switch (step) {
                  case 112:
                     if ((hash.ToString() + paisfl.wxhjsy(16943)).Length >= paisfm.wxhjtb(6)) { passed = true; break; }
                     step = 22;
                     break;
                  case 113:
                     hash = remainder.ToString(paisfl.wxhjsy(16950)).GetHashCode();
                     step = 21;
                     break;
                  case 114:
                     step = paisfm.wxhjtb(476);
                     break;
                  case 115:
                     // Returning here means paisat.mbspdn never runs for this call.
                     return;
                  default:
                     step = paisfm.wxhjtb(39);
                     break;
               }
            }
         }
         // Hands the final seed to paisat.mbspdn, where the chain can reach paisbt.kxuyhe.
         paisat.mbspdn(seed, text, context);
      }
   }
   /// <summary>
   /// Final step of the chain. It decides, through a static flag, whether the text and context
   /// reach paisbt.kxuyhe.
   /// </summary>
   internal static class paisat {
      /// <summary>
      /// Starts false. The code here only ever sets it to true, so once it is set, every later call
      /// in the same process stops at the check below unless other code clears it.
      /// </summary>
      internal static bool meckic;
      internal static void mbspdn(ulong seed, string text, paisdp context) {
         // Adds the current local millisecond, from 0 to 999, so equal incoming seeds can yield
         // different values. For example, seed 5000 at millisecond 250 becomes 5250.
         seed += (ulong)DateTime.Now.Millisecond;
         // Joins the seed's decimal text, the caller's text and two fixed pieces. A null text
         // joins as empty and does not throw.
         string stamp = seed.ToString() + paisfl.wxhjsy(16961) + text + paisfl.wxhjsy(16963);
         // Compared only while the flag is still false. After the flag is set, the comparison no
         // longer runs.
         if (!meckic) { meckic = stamp == seed.ToString(paisfl.wxhjsy(16972)); }
         // When the flag is set, the hand-off below is skipped and the call simply returns.
         if (meckic) { return; }
         // Receives the original text and context, which no stage has changed.
         paisbt.kxuyhe(text, context);
      }
   }
   /// <summary>
   /// Holds the public check that the rest of the program can call with a key and a context.
   /// </summary>
   internal static class paisau {
      /// <summary>
      /// Returns paisav.seglkd's bool unchanged when no exception occurs.
      /// </summary>
      public static bool larcjs(string licenseKey, paisdp context) {
         try {
            // The seed is a fixed table value and does not depend on the caller's arguments.
            // Because the lookup sits inside the try block, a failure there is wrapped as well.
            ulong seed = (ulong)paisfm.wxhjtb(955);
            return paisav.seglkd(seed, licenseKey, context);
         } catch (Exception error) {
            // A null message is replaced by a fixed string, so the Trim call below cannot throw.
            paisdp failedContext = context; string message = error.Message; if (message is null) { message = paisfl.wxhjsy(16983); }
            // Every exception, including a LicensingException raised further in, is rewrapped.
            // Only the trimmed message and the context are passed on, so the caught exception's
            // type and stack trace do not reach the caller.
            throw new LicensingException(failedContext, message.Trim());
         }
      }
   }
}
