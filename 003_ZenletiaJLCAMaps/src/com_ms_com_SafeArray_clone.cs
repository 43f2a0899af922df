/*
 * Implements a callable closure that picks one of three results from the shape of its first
 * argument. apply binds the whole argument list to xxxx.m13096, and m17364 reads the head of that
 * list. It then tries three matchers in order, each returning a frame on success or
 * KStream.theEmptyStream on failure. The first frame found is adjoined to the environment, so the
 * chosen branch can look up the variables the match bound.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_com_SafeArray_clone : ClosureAtom
	{
		public com_ms_com_SafeArray_clone(Environment env)
			: base(env)
		{

		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Environment oldenv = null;

			// mmpat yields the environment holding the xxxx.m13096 binding that m17364 reads its
			// input from.
			oldenv = MUtils.mmpat(xxxx.m13096, args, this.env);

			result = m17364(oldenv, globals);
			return result;
		}
		public Flowable m17364(Environment env, Globals globals)
		{
			// Only the head of the argument list is examined; later arguments play no part in any
			// case.
			Sexp exp_5 = env.lookupVariable(xxxx.m13096).getHead();
			Flowable frame;
			Frame nframe = PairFrame.nil;
			// Order matters: the third matcher accepts anything, so moving it earlier would shadow
			// the two structured cases.
			if (((frame = m17368(exp_5, nframe, env, globals))) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)frame.getHead());
				// Evaluates m13124(m13164(z113129(m13158), z14341), m13126()), where m13158 is the
				// first field bound by z117365.
				return env.lookupVariable(xxxx.m13124).apply(env.lookupVariable(xxxx.m13164).apply(env.lookupVariable(xxxx.z113129).apply(env.lookupVariable(xxxx.m13158).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.z14341.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m13126).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if (((frame = m17370(exp_5, nframe, env, globals))) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)frame.getHead());
				// Evaluates m13168 on five arguments: FALSE, z113169(m13170(), z113171()), z14341,
				// m13172() and m13100(m4976).
				return env.lookupVariable(xxxx.m13168).apply(Globals.FALSE.cross(Compound.consFunc, env.lookupVariable(xxxx.z113169).apply(env.lookupVariable(xxxx.m13170).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z113171).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, xxxxx.z14341.cross(Compound.consFunc, env.lookupVariable(xxxx.m13172).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m13100).apply(xxxxx.m4976.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
			}
			else if (((frame = z117371(exp_5, PairFrame.nil, env, globals))) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)frame.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		/// <summary>
		/// Ignores the expression and returns the incoming frame unchanged, so this case matches
		/// every input.
		/// </summary>
		public Flowable z117371(Sexp expr, Frame cframe, Environment env, Globals globals)
		{

			return cframe;
		}

		public Flowable m17370(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp catchvar;

			// Accepts only an expression whose functor is xxxx.z113167, and z117369 then requires
			// its argument list to be empty.
			if ((catchvar = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z113167)) != null)
			{
				return z117369(((Compound)catchvar).cdr, cframe, env, globals);

			}
			return KStream.theEmptyStream;
		}
		public Flowable z117369(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;

			}
			return KStream.theEmptyStream;
		}

		public Flowable m17368(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp catchvar;

			if ((catchvar = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m13122)) != null)
			{
				return z117367(((Compound)catchvar).cdr, cframe, env, globals);

			}
			return KStream.theEmptyStream;
		}
		public Flowable z117367(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one argument, which must itself pass the xxxx.z113161 check in
			// m17366.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return m17366(exp.car, cframe, env, globals);

			}
			return KStream.theEmptyStream;
		}

		public Flowable m17366(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp catchvar;

			if ((catchvar = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z113161)) != null)
			{
				return z117365(((Compound)catchvar).cdr, cframe, env, globals);

			}
			return KStream.theEmptyStream;
		}
		public Flowable z117365(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Example: for the argument list (a b), m13158 is bound to a and m13108 to b; a list
			// of length 1 or 3 yields the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.m13158, exp.car));
				exp = ((Compound)exp.cdr);
				cframe = cframe.addBinding(new Binding(xxxx.m13108, exp.car));
				exp = ((Compound)exp.cdr);
				return cframe;

			}
			return KStream.theEmptyStream;
		}
	}
}
