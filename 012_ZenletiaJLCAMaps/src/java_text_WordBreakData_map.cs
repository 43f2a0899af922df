/*
 * Selects a branch from the structure of the one argument this closure receives. After apply binds
 * that argument to z146341, m50866 runs up to three matchers, each starting with PairFrame.nil. A
 * matcher either builds a frame through nested functor and length checks or reports failure with
 * KStream.theEmptyStream. A nested z146367 around an m46370-free m46364 pair leads to calling
 * z146353, a bare m46370 leads to calling z146371, and anything else falls through to
 * Compound.nil.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.JLCA.Maps;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx;

namespace Zenletia.JLCA.Maps
{
	public class java_text_WordBreakData_map : ClosureAtom
	{
		public java_text_WordBreakData_map(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnv = null;
			// Binds z146341 in a child of the captured environment. m50866 takes the head of that
			// binding as the term to match.
			newEnv = MUtils.mmpat(xxxx.z146341, args, env);
			return m50866(newEnv, globals);
		}
		public Flowable m50866(Environment env, Globals globals)
		{
			Sexp v_db_text = env.lookupVariable(xxxx.z146341).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			// The first chain expects the shape (z146367 (m46364 a b)), and a match exposes a and
			// b as m46360 and z146361 before z146353 runs.
			if ((res = m50870(v_db_text, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(res.getHead()));
				return env.lookupVariable(xxxx.z146353).apply(Compound.nil, null, globals);
			}
			else
				if ((res = m50872(v_db_text, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(res.getHead()));
				return env.lookupVariable(xxxx.z146371).apply(Compound.nil, null, globals);
			}
			else
				if ((res = z150873(v_db_text, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(res.getHead()));
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable z150873(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable m50872(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Fails at once unless the term is headed by m46370. Otherwise the remaining argument
			// list must be empty.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m46370)) != null)
			{
				return z150871(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable z150871(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable m50870(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z146367)) != null)
			{
				return z150869(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable z150869(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The outer z146367 term must wrap exactly one element, and that element is passed on
			// to be checked for the m46364 functor.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return m50868(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable m50868(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m46364)) != null)
			{
				return z150867(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable z150867(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds the two arguments in order, m46360 first and z146361 second. Any other count
			// returns the empty stream, so z146353 is never called.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.m46360, (Flowable)(exp.car)));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z146361, (Flowable)(exp.car)));
				exp = (Compound)exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
