/*
 * Rewrites a single argument list by pattern matching, trying three clauses in order and returning
 * the result of the first whose pattern fits. apply binds the arguments to the variable m13096,
 * and z114723 then tests its head against each clause pattern using an empty starting frame. Each
 * pattern method returns either a frame of new bindings or KStream.theEmptyStream when it fails. A
 * winning frame is adjoined to the environment so that the clause body can look up the bound
 * names. Nested list patterns chain through flatmap and the call callback.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using mm__UTILS_to_Java = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq;

namespace Zenletia.JLCA.Maps
{
	
	public class com_ms_com_IAccessible_getAccDefaultAction:ClosureAtom
	{
		public com_ms_com_IAccessible_getAccDefaultAction(Environment env):base(env)
		{
		}
		
		/// <summary>
		/// The pattern MUtils.mmpat is given the incoming arguments together with the closure's
		/// captured env, not globals, and its result is the environment every clause reads from.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null;
			matchEnv = MUtils.mmpat(mm__UTILS_to_Java.xxxx.m13096, args, env);
			return  z114723(matchEnv, globals);
		}
		
		public Flowable z114723(Environment env, Globals globals)
		{
			// getHead takes only the first element bound to m13096, so only that element is
			// matched against the clauses.
			Sexp ok__1 = env.lookupVariable(mm__UTILS_to_Java.xxxx.m13096).getHead();
			Flowable mystream__1 = null;
			Frame emptyframe__1 = PairFrame.nil;
			// Clause one fits a m13122 form whose first argument is a two-element z113161 form and
			// whose rest holds exactly one more element.
			if ((mystream__1 = m14728(ok__1, emptyframe__1, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the first frame of the match stream exposes m13158, m13108 and m13132
				// to the lookups in the body below.
				env = env.adjoin((Frame) mystream__1.getHead());
				return env.lookupVariable(mm__UTILS_to_Java.xxxx.m13124).
					apply(env.lookupVariable(mm__UTILS_to_Java.xxxx.m13164).
					        apply(env.lookupVariable(mm__UTILS_to_Java.xxxx.z113129).
					              apply(env.lookupVariable(mm__UTILS_to_Java.xxxx.m13158).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) mm__UTILS_to_Java.xxxxx.z114729).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(mm__UTILS_to_Java.xxxx.m13126).
					        apply(env.lookupVariable(mm__UTILS_to_Java.xxxx.z113129).
					              apply(env.lookupVariable(mm__UTILS_to_Java.xxxx.m13132).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			ok__1 = env.lookupVariable(mm__UTILS_to_Java.xxxx.m13096).getHead();
			mystream__1 = null;
			emptyframe__1 = PairFrame.nil;
			// Clause two is tried only after clause one fails, and it fits a z113167 form with
			// exactly one argument, which is bound to m13132.
			if ((mystream__1 = z114731(ok__1, emptyframe__1, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) mystream__1.getHead());
				return env.lookupVariable(mm__UTILS_to_Java.xxxx.m13168).
					apply(((Sexp) Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(mm__UTILS_to_Java.xxxx.z113169).
					        apply(env.lookupVariable(mm__UTILS_to_Java.xxxx.m13170).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) mm__UTILS_to_Java.xxxxx.z114729).cross(Compound.consFunc, env.lookupVariable(mm__UTILS_to_Java.xxxx.m13172).
					              apply(env.lookupVariable(mm__UTILS_to_Java.xxxx.z113173).
					                    apply(env.lookupVariable(mm__UTILS_to_Java.xxxx.m13174).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(mm__UTILS_to_Java.xxxx.z113175).
					                          apply(MUtils.theexecuting(new Compound(mm__UTILS_to_Java.xxxx.m13176, Compound.nil), env.lookupVariable(mm__UTILS_to_Java.xxxx.m13132)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(mm__UTILS_to_Java.xxxx.m13100).apply(((Sexp) mm__UTILS_to_Java.xxxxx.m4976).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(mm__UTILS_to_Java.xxxx.m13100).
					              apply(((Sexp) mm__UTILS_to_Java.xxxxx.m2582).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
			}
			ok__1 = env.lookupVariable(mm__UTILS_to_Java.xxxx.m13096).getHead();
			mystream__1 = null;
			emptyframe__1 = PairFrame.nil;
			// m14732 accepts any expression and hands back the empty frame unchanged, so this
			// clause binds nothing and yields Compound.nil.
			if ((mystream__1 = m14732(ok__1, emptyframe__1, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) mystream__1.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		
		/// <summary>
		/// The parameters expr, env and globals are ignored, so the match result depends only on
		/// cframe.
		/// </summary>
		public Flowable m14732(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// The functor check returns null on a mismatch, and in that case no bindings are made.
		/// </summary>
		public Flowable z114731(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, mm__UTILS_to_Java.xxxx.z113167)) != null)
				return m14730(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		
		/// <summary>
		/// Exactly one element is required here: an empty list or a list of two or more elements
		/// returns the empty stream.
		/// </summary>
		public Flowable m14730(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(mm__UTILS_to_Java.xxxx.m13132, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The tail after the m13122 functor goes on to z114727, which matches its first element as
		/// a nested pattern.
		/// </summary>
		public Flowable m14728(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, mm__UTILS_to_Java.xxxx.m13122)) != null)
				return z114727(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable z114727(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return m14726(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}

		
		/// <summary>
		/// The callback for label 0 requires the tail to hold exactly one element, which is bound
		/// to m13132 on top of the nested bindings. For example, a tail of one element succeeds,
		/// while a tail of two elements fails.
		/// </summary>
		public Flowable m14724(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(mm__UTILS_to_Java.xxxx.m13132, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable m14726(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, mm__UTILS_to_Java.xxxx.z113161)) != null)
				return z114725(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable z114725(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For example, a z113161 form with arguments a and b binds m13158 to a and m13108 to
			// b, while one or three arguments return the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(mm__UTILS_to_Java.xxxx.m13158, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(mm__UTILS_to_Java.xxxx.m13108, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public  override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable b = null;
			// Only label 0 is handled, so any other label returns null.
			switch (label)
			{
				
				case 0: 
					b = m14724((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return b;
		}
	}
}
