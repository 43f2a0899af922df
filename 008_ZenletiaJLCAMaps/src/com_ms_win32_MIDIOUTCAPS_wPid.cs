/*
 * Implements a closure that matches the head of its argument against a functor taking exactly two
 * arguments and maps the first one into a result list. apply places the call arguments in a fresh
 * environment. Evaluate tries MatchFunctor first and MatchDefault second, and adjoins whichever
 * frame came back. BuildMapping runs only after that adjoin, because it looks up the bound first
 * argument.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using Kablok.Runtime.parser.sexpressions;
	using Kablok.Runtime.parser.sexpressions.atoms;
	using Kablok.Runtime.parser.sexpressions.compounds;
	using Kablok.Runtime.evaluator;
	using Kablok.Runtime.evaluator.streams;
	using Kablok.Runtime.evaluator.environments;
	using Kablok.Runtime.matcher;

	using env = Kablok.Runtime.evaluator.environments.Environment;
	using frame = Kablok.Runtime.evaluator.environments.Frame;
	using pairframe = Kablok.Runtime.evaluator.environments.PairFrame;

	public class com_ms_win32_MIDIOUTCAPS_wPid : ClosureAtom
	{
		public com_ms_win32_MIDIOUTCAPS_wPid(env env) : base(env)	{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			env newenv = null;
            
			// Evaluate looks up this same key m12756 to recover the arguments.
			newenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
            return Evaluate(newenv, globals);
		}
		
		public Flowable Evaluate(env env, Globals globals){
        Sexp x = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
        Flowable t = null;
        frame cframe = pairframe.nil;
        // MatchFunctor returns either the filled frame or the empty stream, and only the frame
        // leads to BuildMapping.
        if ((t = MatchFunctor(x, cframe, env, globals)) != KStream.theEmptyStream){
            env = env.adjoin((frame)t.getHead());
            return BuildMapping(env, globals);
        } else if ((t = MatchDefault(x, pairframe.nil, env, globals)) != KStream.theEmptyStream){
            env = env.adjoin((frame)t.getHead());
            // Falling through to the default case returns an empty list; Globals.FALSE follows
            // only if both matchers return the empty stream.
            return Compound.nil;
        }
        return Globals.FALSE;}
    
        public Flowable MatchDefault(Sexp expr, frame cframe, env env, Globals globals){
            return cframe;}

        public Flowable BuildMapping(env env, Globals globals){
        // Runs z112761 on a one-element list wrapping the z117425 value, forcing all its solutions
        // first so that their effects precede the mapping; its result is thrown away.
        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(
              env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z117425).cross(
                Compound.consFunc, Compound.nil),
              null, globals).forceAllSolutions();
        // Builds a list of z112779's result on the first bound argument and the constant z16989,
        // then returns z112763 applied to that list.
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(
          env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(
              Compound.consFunc, Compound.nil),
            null,
            globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z16989).cross(Compound.consFunc, Compound.nil)),
          null,
          globals);}

        public Flowable MatchFunctor(Sexp exp, frame cframe, env env, Globals globals){
          if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
          return BindArguments(((Compound)exp).cdr, cframe, env, globals);
          return KStream.theEmptyStream;}
          
        public Flowable BindArguments(Compound exp, frame cframe, env env, Globals globals){
            // A two-element argument list such as (a b) binds a to z112773 and b to m12774; lists
            // of any other length fail with the empty stream.
            if (exp.Length() == 2){
                cframe = cframe.addBinding(new Binding(
                pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,(Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(
                pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,(Flowable)exp.car));
                exp = exp.cdr;
                return cframe;}
            return KStream.theEmptyStream;}}
}
