/*
 * Implements a callable closure that returns one of three results depending on the shape of its
 * first argument. apply binds the argument list to xxxx.m13096, and m17376 matches the head of
 * that list against three forms in order. These are a single-argument xxxx.m13122 form wrapping a
 * two-field xxxx.z113161 form, then a bare xxxx.z113167 form, then anything. The first frame found
 * is adjoined to the environment before its branch runs.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_com_SafeArray_destroy : ClosureAtom
	{
		public com_ms_com_SafeArray_destroy(Environment env)
			: base(env)
		{

		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Environment oldenv = null;

			oldenv = MUtils.mmpat(xxxx.m13096, args, this.env);

			result = m17376(oldenv, globals);
			return result;
		}
		public Flowable m17376(Environment env, Globals globals)
		{
			Sexp exp_5 = env.lookupVariable(xxxx.m13096).getHead();
			Flowable frame;
			Frame nframe = PairFrame.nil;
			if (((frame = m17380(exp_5, nframe, env, globals))) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)frame.getHead());
				// Returns the value bound to xxxx.m13272 as it is, without applying it; the fields
				// bound by the match are not read here.
				return env.lookupVariable(xxxx.m13272);
			}
			else if (((frame = m17382(exp_5, nframe, env, globals))) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)frame.getHead());
				// Calls the value of xxxx.z113205 with an empty argument list.
				return env.lookupVariable(xxxx.z113205).apply(Compound.nil, null, globals);
			}
			else if (((frame = z117383(exp_5, PairFrame.nil, env, globals))) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)frame.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		/// <summary>
		/// Returns the given frame whatever the expression, so this last case catches every head
		/// that neither earlier matcher accepted.
		/// </summary>
		public Flowable z117383(Sexp expr, Frame cframe, Environment env, Globals globals)
		{

			return cframe;
		}

		public Flowable m17382(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp catchvar;

			if ((catchvar = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z113167)) != null)
			{
				return z117381(((Compound)catchvar).cdr, cframe, env, globals);

			}
			return KStream.theEmptyStream;
		}
		public Flowable z117381(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;

			}
			return KStream.theEmptyStream;
		}

		public Flowable m17380(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp catchvar;

			if ((catchvar = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m13122)) != null)
			{
				return z117379(((Compound)catchvar).cdr, cframe, env, globals);

			}
			return KStream.theEmptyStream;
		}
		public Flowable z117379(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Fails unless the list holds exactly one element, which is passed on to the
			// xxxx.z113161 check.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return m17378(exp.car, cframe, env, globals);

			}
			return KStream.theEmptyStream;
		}

		public Flowable m17378(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp catchvar;

			if ((catchvar = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z113161)) != null)
			{
				return z117377(((Compound)catchvar).cdr, cframe, env, globals);

			}
			return KStream.theEmptyStream;
		}
		public Flowable z117377(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds m13158 to the first field and m13108 to the second; with any other length no
			// binding is made and the empty stream is returned.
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
