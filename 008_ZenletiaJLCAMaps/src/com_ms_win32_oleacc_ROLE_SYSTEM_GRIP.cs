/*
 * Handles a call form whose head passes WfeHelper.wfeFunctorCheckExpression for xxxx.m18176 and
 * which has two operands. apply binds the incoming arguments to xxxx.z118155, and evaluate matches
 * them and adjoins the operand bindings. applyRule performs two calls for their effects and then
 * returns a call that pairs a computed value with xxxxx.z123469.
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
	public  class com_ms_win32_oleacc_ROLE_SYSTEM_GRIP:ClosureAtom
	{
		public com_ms_win32_oleacc_ROLE_SYSTEM_GRIP(Environment env):base(env)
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
			// matchPattern yields KStream.theEmptyStream for no match, or a frame whose head
			// evaluate adjoins to the environment.
			if((args = matchPattern(_expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) args.getHead());
				return applyRule(env, globals);
			}
			else
			{
				// The fallback passes PairFrame.nil, which matchDefault returns untouched. A
				// failed match therefore gives Compound.nil unless that frame is the empty stream,
				// and Globals.FALSE if it is.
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
			// Calls xxxx.m18160 with the value of xxxx.m22328 as its only argument;
			// forceAllSolutions evaluates it eagerly so its effects come first, and the result is
			// ignored.
			env.lookupVariable(xxxx.m18160).apply(env.lookupVariable(xxxx.m22328).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();

			env.lookupVariable(xxxx.m21538).apply(env.lookupVariable(xxxx.m18172).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();

			// The returned value is not forced here: xxxx.m18164 is called with no arguments, its
			// result goes to xxxx.z118163, and that result and xxxxx.z123469 form the two
			// arguments to xxxx.m18162.
			return env.lookupVariable(xxxx.m18162).apply(env.lookupVariable(xxxx.z118163).apply(env.lookupVariable(xxxx.m18164).apply(Compound.nil, null, globals). cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals). cross((InternalFunction) Compound.consFunc, xxxxx.z123469.cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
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
			// Operand counts other than two return the empty stream, which leaves evaluate to try
			// matchDefault.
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
