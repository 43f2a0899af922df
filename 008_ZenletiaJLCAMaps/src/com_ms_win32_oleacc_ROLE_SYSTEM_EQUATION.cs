/*
 * Rewrites a two-operand call form into calls on functions found in the environment. apply binds
 * the arguments to xxxx.z118155. evaluate checks the head of that value against xxxx.m18176 and
 * adjoins a frame holding the two operands. applyRule then runs two calls for their effects and
 * returns a third call that ends with xxxxx.z123449.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
	public  class com_ms_win32_oleacc_ROLE_SYSTEM_EQUATION:ClosureAtom
	{
		public com_ms_win32_oleacc_ROLE_SYSTEM_EQUATION(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matched = null;
			matched = MUtils.mmpat(xxxx.z118155, args, env);
			return  evaluate(matched, globals);
		}
		public  Flowable evaluate(Environment env, Globals globals)
		{
			Sexp _expr = env.lookupVariable(xxxx.z118155).getHead();
			Flowable args = null;
			Frame cframe = PairFrame.nil;
			// KStream.theEmptyStream marks a failed match; any other result carries the frame of
			// bindings.
			if((args = matchPattern(_expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) args.getHead());
				return applyRule(env, globals);
			}
			else
			{
				// matchDefault returns the frame it is given, PairFrame.nil here, so this branch
				// yields Compound.nil unless that frame is the empty stream, and Globals.FALSE if
				// it is.
				if((args = matchDefault(_expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) args.getHead());
					return Compound.nil;
				}
				else
					return Globals.FALSE;
			}
		}
		public  Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public  Flowable applyRule(Environment env, Globals globals)
		{
			// cross with Compound.consFunc onto Compound.nil makes a one-element argument list;
			// forceAllSolutions runs the call now, before the next step, and its result is
			// dropped.
			env.lookupVariable(xxxx.m18160).apply(env.lookupVariable(xxxx.m22328).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();

			env.lookupVariable(xxxx.m21538).apply(env.lookupVariable(xxxx.m18172).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();

			// Calls xxxx.m18164 with no arguments and passes that to xxxx.z118163, then returns
			// xxxx.m18162 applied to that result and xxxxx.z123449.
			return env.lookupVariable(xxxx.m18162).apply(env.lookupVariable(xxxx.z118163).apply(env.lookupVariable(xxxx.m18164).apply(Compound.nil, null, globals). cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals). cross((InternalFunction) Compound.consFunc, xxxxx.z123449.cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
		}
		public  Flowable matchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m18176)) != null)
				return bindArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public  Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Any operand count other than two fails the match and sends evaluate to matchDefault.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.m18172, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z118173, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
