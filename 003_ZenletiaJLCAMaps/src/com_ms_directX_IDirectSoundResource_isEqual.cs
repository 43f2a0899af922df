/*
 * A closure atom that rebuilds an argument expression according to which of three shapes it has.
 * apply binds the arguments to xxxx.m60892, and Evaluate tries the head of that binding against
 * three shapes in order: a z160911 form, a m60920 form and a fallback. The z160911 form needs an
 * m60908 form with two arguments followed by exactly one more argument; the m60920 form needs
 * exactly one argument. Each matcher returns a frame of bindings or KStream.theEmptyStream, and
 * the first frame found is adjoined before its branch applies functions looked up by symbol.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;

using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps {
	public class com_ms_directX_IDirectSoundResource_isEqual: ClosureAtom
	{
		public com_ms_directX_IDirectSoundResource_isEqual(Environment env): base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null;
			matchEnv = MUtils.mmpat(xxxx.m60892, args, env);
			return Evaluate(matchEnv, globals);
		}
		
		public Flowable Evaluate(Environment env, Globals globals)
		{
									Sexp id = env.lookupVariable(xxxx.m60892).getHead();
			Flowable fres = null;
			Frame cframe = PairFrame.nil;
			if ((object) (fres = MatchFirstPattern(id, cframe, env, globals)) != (object) KStream.theEmptyStream) {
				// Only the head of the match result is adjoined, which makes m60904, z160905 and
				// z160957 visible to lookupVariable below.
				env = env.adjoin((Frame) (object) fres.getHead());
				// Builds m60914(z160915(m60916(A), z126029), z160917(m60912(m60896(z139733),
				// m60916(C)))), where A is bound to m60904 and C to z160957; each cross with
				// consFunc onto Compound.nil forms an argument list.
				return env.lookupVariable(xxxx.m60914).apply(env.lookupVariable(xxxx.z160915).apply(env.lookupVariable(xxxx.m60916).apply(env.lookupVariable(xxxx.m60904).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.z126029.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc,env.lookupVariable(xxxx.z160917).apply(env.lookupVariable(xxxx.m60912).apply(env.lookupVariable(xxxx.m60896).apply(xxxxx.z139733.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,env.lookupVariable(xxxx.m60916).apply(env.lookupVariable(xxxx.z160957).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((object) (fres = MatchSecondPattern(id, cframe, env, globals)) != (object) KStream.theEmptyStream) {
				env = env.adjoin((Frame) (object) fres.getHead());
				// Applies z160921 to five arguments: Globals.TRUE, m60922(z160923()), z126029,
				// m60924(z160943(m60944(), z160945(theexecuting of m60946 with C),
				// m60896(z139733))), and z160913(). Here C is the value bound to z160957, and the
				// zero-argument calls pass Compound.nil.
				return env.lookupVariable(xxxx.z160921).apply(Globals.TRUE.cross(Compound.consFunc, env.lookupVariable(xxxx.m60922).apply(env.lookupVariable(xxxx.z160923).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.z126029.cross(Compound.consFunc, env.lookupVariable(xxxx.m60924).apply(env.lookupVariable(xxxx.z160943).apply(env.lookupVariable(xxxx.m60944).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z160945).apply(MUtils.theexecuting(new Compound(xxxx.m60946, Compound.nil), env.lookupVariable(xxxx.z160957)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,env.lookupVariable(xxxx.m60896).apply(xxxxx.z139733.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,env.lookupVariable(xxxx.z160913).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
			}
			else if ((object) (fres = MatchFallbackPattern(id, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream) {
				env = env.adjoin((Frame) (object) fres.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		
		public Flowable MatchFallbackPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
												return (cframe);
		}

		public Flowable MatchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
						// A non-null result is cast to Compound and its cdr is matched as the
						// argument list. A null result yields the empty stream.
						if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m60920)) != null)
				return MatchSecondPatternArgs(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchSecondPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
							// Needs exactly one argument: (x) binds z160957 to x, and () or (x y)
							// gives theEmptyStream.
							if (
				(object) exp != (object) Compound.nil &&
				(object) exp.cdr == (object) Compound.nil) {
				cframe = cframe.addBinding(new Binding(xxxx.z160957,
					exp.car));
				return cframe;
			}
			else return KStream.theEmptyStream;
		}

		public Flowable MatchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
						if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z160911)) != null)
				return MatchFirstPatternArgs(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchFirstPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
							if (
				(object) exp != (object) Compound.nil) {
				// Each frame from matching the first argument is handed, through flatmap, to call
				// with label 0, which matches exp.cdr with the stored env and globals.
				return MatchInnerFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,0, new object[] { exp.cdr, env, globals }));
			}
			else return KStream.theEmptyStream;
		}

		public Flowable MatchRemainingArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
							// For (z160911 (m60908 a b) c), this binds z160957 to c on top of the
							// frame holding a and b.
							if (
				(object) exp != (object) Compound.nil &&
				(object) exp.cdr == (object) Compound.nil) {
				cframe = cframe.addBinding(new Binding(xxxx.z160957,
					exp.car));
				return cframe;
			}
			else return KStream.theEmptyStream;
		}

		public Flowable MatchInnerFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
						if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m60908)) != null)
				return MatchInnerFunctorArgs(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchInnerFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
						// (a b) binds m60904 to a and z160905 to b, with each addBinding returning
						// the extended frame; any other length gives theEmptyStream.
						if (
				exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(xxxx.m60904,
					exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z160905,
					exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// This is the continuation for the GenericInternalFunction built in MatchFirstPatternArgs:
		/// arg is the frame from the inner match. Any label other than 0 returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
						Flowable result = null;
			switch (label) {
				case 0: 
					result = MatchRemainingArgs((Compound) state[0], ((Frame) (object) arg), (Environment) state[1], (Globals) state[2]);
					break;
			}
			return result;
		}
	}
}
