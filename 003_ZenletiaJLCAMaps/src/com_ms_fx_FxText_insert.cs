/*
 * A closure whose apply step matches the call's argument compound against the fixed pattern m8 in
 * the environment captured at construction, then passes the resulting bindings and the globals to
 * z12509 and returns its Flowable.
 */
#pragma warning disable 108
#pragma warning disable 162
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps {
        public partial class com_ms_fx_FxText_insert: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

              /// <summary>
              /// The environment given here goes to the base closure and is the same env that apply
              /// later passes to the pattern match.
              /// </summary>
              public com_ms_fx_FxText_insert(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {
              }

              public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                  Zenletia.Kablok.Runtime.evaluator.environments.Environment bindings=null;
                  // mmpat takes the pattern, the arguments and the captured env, and its returned
                  // Environment is the only bindings value z12509 receives.
                  bindings=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8,args,env);
                  return z12509(bindings,globals);
              }
        }
}
