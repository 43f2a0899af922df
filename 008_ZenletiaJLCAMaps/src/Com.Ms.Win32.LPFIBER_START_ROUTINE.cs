/*
 * Works as an evaluator closure whose rewrite does not inspect the shape of its argument. apply
 * binds the argument list under m12756 with MUtils.mmpat, and Dispatch takes the head of that
 * binding and asks MatchPattern, then MatchAny, for a frame. Both return the frame they are given,
 * so the outcome hinges only on whether PairFrame.nil is the KStream.theEmptyStream object. On the
 * first branch, Translate runs a side-effecting call and then builds a result from zero-argument
 * and constant parts, none taken from the argument.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps 
{
    public class com_ms_win32_LPFIBER_START_ROUTINE : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
    {
        public com_ms_win32_LPFIBER_START_ROUTINE(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
            : base(env) 
        {
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) 
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

            // mmpat extends this.env with m12756 bound to args; Dispatch looks up that same name,
            // so the two must stay in step.
            env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);

            return Dispatch(env,globals);                
        }

        /// <summary>
        /// A branch is taken when its result is not, by reference, KStream.theEmptyStream. MatchAny
        /// is reached only when MatchPattern's result is that object, and then yields Compound.nil,
        /// with Globals.FALSE as the final case.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Dispatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // After the returned frame is adjoined, Translate applies z112761 to a list made by
            // cross with Compound.consFunc onto Compound.nil from the value of z113485, forcing
            // and discarding all solutions before the result is built. It then returns z112763
            // applied to two items: m12764 applied to the result of calling z112765 with
            // Compound.nil as its arguments, and the constant xxxxx.m13486.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _expr2__5100 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bind__value__5101 = null;            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;            if ((bind__value__5101 = MatchPattern(_expr2__5100,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != ((Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bind__value__5101.getHead());                                return Translate(env,globals);
            } else if ((bind__value__5101 = MatchAny(_expr2__5100,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != ((Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bind__value__5101.getHead());                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;            } else 	            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAny(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            return cframe;
        }        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Translate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            	env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z113485).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m13486.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Accepts any expression and binds nothing, returning cframe exactly as given. Dispatch
        /// passes PairFrame.nil, so Translate resolves its names only through the environment mmpat
        /// produced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            return cframe;
        }    }}
