/*
 * Matches the single argument of this closure against three term shapes in turn and runs the
 * branch of the first one that fits. apply stores the argument under z146341, and m50854 fetches
 * it and drives the helpers. Each helper checks one level of the term, such as a functor, an
 * argument count or a position, and returns either the frame it built or KStream.theEmptyStream.
 * Success of the z146367 chain calls z146353, success of the m46370 chain calls z146371, and the
 * catch-all yields Compound.nil.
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
	public class java_text_WordBreakData_forward : ClosureAtom
	{
		public java_text_WordBreakData_forward(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnv = null;
			// The new environment is built on the one captured by the constructor, so every call
			// starts from the same bindings plus its own argument.
			newEnv = MUtils.mmpat(xxxx.z146341, args, env);
			return m50854(newEnv, globals);
		}
		public Flowable m50854(Environment env, Globals globals)
		{
			Sexp v_db_text = env.lookupVariable(xxxx.z146341).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			// Each chain starts from PairFrame.nil, so bindings from a failed chain never leak
			// into the next one.
			if ((res = m50858(v_db_text, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(res.getHead()));
				return env.lookupVariable(xxxx.z146353).apply(Compound.nil, null, globals);
			}
			else
				if ((res = m50860(v_db_text, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The m46370 chain binds nothing, so adjoining its frame adds no names before
				// z146371 is looked up.
				env = env.adjoin((Frame)(res.getHead()));
				return env.lookupVariable(xxxx.z146371).apply(Compound.nil, null, globals);
			}
			else
				if ((res = z150861(v_db_text, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(res.getHead()));
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable z150861(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable m50860(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when the term does not carry the m46370
			// functor, and that null makes the chain fail.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m46370)) != null)
			{
				return z150859(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable z150859(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// (m46370) matches, but (m46370 x) fails because its argument list is not nil.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable m50858(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z146367)) != null)
			{
				return z150857(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable z150857(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a z146367 term with exactly one argument continues. That argument must itself
			// be an m46364 term.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return m50856(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable m50856(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m46364)) != null)
			{
				return z150855(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable z150855(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Length must be exactly 2: the first element goes to m46360 and the second to
			// z146361. A term with three arguments is rejected rather than truncated.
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
