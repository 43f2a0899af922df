/*
 * Reads the head of the arguments bound by pattern matching and checks for a compound whose
 * functor matches xxxx.m18176 and that has exactly two arguments. When the check passes, the
 * arguments are bound in a frame, the environment is extended, and m23948 performs two forced side
 * calls before returning a call built with xxxxx.z123949. When it fails, m23950's frame is tried
 * and gives Compound.nil, otherwise the result is Globals.FALSE.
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

	public class com_ms_win32_oleacc_STATE_SYSTEM_CHECKED : ClosureAtom
	{
		public com_ms_win32_oleacc_STATE_SYSTEM_CHECKED(Environment env) : base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null;
			// The arguments must be matched into the environment first because z123945 finds them
			// under xxxx.z118155.
			matchEnv = MUtils.mmpat(xxxx.z118155, args, env);
			return z123945(matchEnv, globals);
		}
		
		public Flowable z123945(Environment env, Globals globals)
		{
			Sexp expr = default(Sexp);
			expr = env.lookupVariable(xxxx.z118155).getHead();
			Flowable val = default(Flowable);
			Frame cframe = PairFrame.nil;
			// A three-argument input such as (f a b c) fails here and moves on to the fallback
			// frame.
			if ((object) (val = z123947(expr, cframe, env, globals)) != (object) KStream.theEmptyStream)
			{
				// Adjoining the frame lets m23948 find the matched arguments by lookup.
				env = env.adjoin((Frame) val.getHead());
				return m23948(env, globals);
			}
			else if ((object) (val = m23950(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) val.getHead());
				return Compound.nil;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		
		public Flowable m23950(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			/*
			*  return Frame
				*/
			return cframe;
		}
		
		public Flowable m23948(Environment env, Globals globals)
		{
			env.lookupVariable(xxxx.m18160).apply(env.lookupVariable(xxxx.m22328).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(xxxx.m21538).apply(env.lookupVariable(xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Returns xxxx.m18162 applied to the xxxx.z118163 result, built from a call to
			// xxxx.m18164 with no arguments, followed by xxxxx.z123949.
			return env.lookupVariable(xxxx.m18162).apply(env.lookupVariable(xxxx.z118163).apply(env.lookupVariable(xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) xxxxx.z123949).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable z123947(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The functor check returns null on mismatch, which maps to the empty stream.
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m18176)) != null)
			{
				return m23946(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable m23946(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// With (f a b), a is bound under xxxx.m18172 and b under xxxx.z118173; other lengths
			// give the empty stream.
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
