/*
 * Takes the head of the arguments bound by pattern matching and tests whether it is a compound
 * whose functor passes the check against xxxx.m18176 and which has exactly two arguments. On a
 * match those arguments are bound in a frame, the environment is extended with it, and m23928 runs
 * a fixed chain of calls ending with xxxxx.z123929. Otherwise the fallback frame is tried, giving
 * Compound.nil, and failing that Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx;
	using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx;

	public class com_ms_win32_oleacc_STATE_SYSTEM_ANIMATED : ClosureAtom
	{
		public com_ms_win32_oleacc_STATE_SYSTEM_ANIMATED(Environment env) : base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null;
			// mmpat binds the arguments under xxxx.z118155, and z123925 reads them back from the
			// environment it returns.
			matchEnv = MUtils.mmpat(xxxx.z118155, args, env);
			return z123925(matchEnv, globals);
		}
		
		public Flowable z123925(Environment env, Globals globals)
		{
			Sexp expr = default(Sexp);
			expr = env.lookupVariable(xxxx.z118155).getHead();
			Flowable val = default(Flowable);
			Frame cframe = PairFrame.nil;
			// The fallback is reached only when the functor check or the argument count fails, for
			// example (f a b c).
			if ((object) (val = z123927(expr, cframe, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) val.getHead());
				return m23928(env, globals);
			}
			else if ((object) (val = m23930(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) val.getHead());
				return Compound.nil;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		
		public Flowable m23930(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			/*
			*  return Frame
				*/
			return cframe;
		}
		
		public Flowable m23928(Environment env, Globals globals)
		{
			// Both side calls are forced to completion before the returned call is built; the
			// second gets the first matched argument.
			env.lookupVariable(xxxx.m18160).apply(env.lookupVariable(xxxx.m22328).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(xxxx.m21538).apply(env.lookupVariable(xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Calls xxxx.m18162 with a two-element list: xxxx.z118163 applied to a zero-argument
			// call of xxxx.m18164, then xxxxx.z123929.
			return env.lookupVariable(xxxx.m18162).apply(env.lookupVariable(xxxx.z118163).apply(env.lookupVariable(xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) xxxxx.z123929).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable z123927(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Null means the functor did not match; otherwise the cdr drops the functor and keeps
			// the arguments.
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m18176)) != null)
			{
				return m23926(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable m23926(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For (f a b), a is bound to xxxx.m18172 and b to xxxx.z118173; any other count yields
			// the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.m18172, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z118173, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
