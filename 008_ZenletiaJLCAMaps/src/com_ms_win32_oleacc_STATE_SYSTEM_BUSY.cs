/*
 * Matches a call's arguments to a pattern, takes the head of the bound value, and accepts it only
 * if it is a compound that passes the functor check against xxxx.m18176 and carries exactly two
 * arguments. Accepted arguments go into a frame that extends the environment, after which m23938
 * makes a fixed sequence of calls ending with xxxxx.z123939. A rejected expression falls through
 * to m23940's frame, giving Compound.nil, or else Globals.FALSE.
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

	public class com_ms_win32_oleacc_STATE_SYSTEM_BUSY : ClosureAtom
	{
		public com_ms_win32_oleacc_STATE_SYSTEM_BUSY(Environment env) : base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null;
			// The environment returned here holds the matched arguments under xxxx.z118155, which
			// z123935 looks up.
			matchEnv = MUtils.mmpat(xxxx.z118155, args, env);
			return z123935(matchEnv, globals);
		}
		
		public Flowable z123935(Environment env, Globals globals)
		{
			Sexp expr = default(Sexp);
			expr = env.lookupVariable(xxxx.z118155).getHead();
			Flowable val = default(Flowable);
			Frame cframe = PairFrame.nil;
			// Branch order matters: m23940 is consulted only after z123937 returns the empty
			// stream.
			if ((object) (val = z123937(expr, cframe, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) val.getHead());
				return m23938(env, globals);
			}
			else if ((object) (val = m23940(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) val.getHead());
				return Compound.nil;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		
		public Flowable m23940(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			/*
			*  return Frame
				*/
			return cframe;
		}
		
		public Flowable m23938(Environment env, Globals globals)
		{
			// forceAllSolutions runs each side call to completion; the second one receives the
			// value bound under xxxx.m18172.
			env.lookupVariable(xxxx.m18160).apply(env.lookupVariable(xxxx.m22328).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(xxxx.m21538).apply(env.lookupVariable(xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The result comes from xxxx.m18162 given a list of the xxxx.z118163 result and the
			// constant xxxxx.z123939.
			return env.lookupVariable(xxxx.m18162).apply(env.lookupVariable(xxxx.z118163).apply(env.lookupVariable(xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) xxxxx.z123939).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable z123937(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result is a compound, so its cdr is the argument list without the
			// functor.
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m18176)) != null)
			{
				return m23936(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable m23936(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required: (f a b) binds a to xxxx.m18172 and b to
			// xxxx.z118173, while (f a) fails.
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
