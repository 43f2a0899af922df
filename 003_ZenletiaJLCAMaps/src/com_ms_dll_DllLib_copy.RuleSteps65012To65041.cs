/*
 * Matches rule patterns against s-expressions, producing streams of binding frames, and filters
 * those frames with predicate calls evaluated through the runtime. Functor-check methods test an
 * expression's head with WfeHelper and pass its argument list on. List walkers match the first
 * element and give the remaining elements to a GenericInternalFunction tagged with a number, which
 * flatmap applies to each resulting frame. Binding methods add one variable binding and return the
 * new frame, and each filter evaluates a predicate in the environment adjoined with that frame. A
 * failed check returns KStream.theEmptyStream, so an empty stream means no match.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using KW_W = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Summary description for library name: com.ms.dll.DllLib copy.
	/// </summary>
	public partial class com_ms_dll_DllLib_copy : ClosureAtom
	{
		/// <summary>
		/// Evaluates the same call as z165019 in the environment it is given: the function bound to
		/// z164689 is applied to an argument list, built by crossing with Compound.consFunc, of the
		/// value of z164557 and the result of applying m65018 to a one-element list holding z14487.
		/// </summary>
		public Flowable m65040(Environment env, Globals globals)
		{
			return env.lookupVariable(KW_W.xxxx.z164689).apply(env.lookupVariable(KW_W.xxxx.z164557).cross(Compound.consFunc, env.lookupVariable(KW_W.xxxx.m65018).apply(((Sexp)(Sexp) KW_W.xxxxx.z14487).cross(Compound.consFunc, (Flowable) Compound.nil), null, globals).cross(Compound.consFunc, (Flowable) Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds z164557 to the whole expression, as m65020 does; the frame returned by addBinding
		/// is itself the single-result Flowable handed back.
		/// </summary>
		public Flowable z165041(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(KW_W.xxxx.z164557, exp));
			return cframe;
		}
		/// <summary>
		/// Succeeds only when the expression has functor z164561; the compound's cdr, its argument
		/// list, is then matched by z165037.
		/// </summary>
		public Flowable m65038(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KW_W.xxxx.z164561)) != null)
				return z165037(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first element must match m65016, and for each frame that match yields, flatmap calls
		/// the function tagged 112 with the remaining elements and environment; an empty list gives
		/// the empty stream.
		/// </summary>
		public Flowable z165037(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != Compound.nil)
				return m65016(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 112, 
					exp.cdr, env, globals));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the first element to z164557 and keeps the frame only if the m65022 filter accepts
		/// it, then passes the rest of the list to the function tagged 111 for each surviving
		/// frame.
		/// </summary>
		public Flowable m65014(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != Compound.nil)
				return m65022(m65020(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 111, 
					exp.cdr, env, globals));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same shape, binding m64558, filtered by z165027 and continued with tag 110.
		/// </summary>
		public Flowable z165017(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != Compound.nil)
				return z165027(z165025(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 110, 
					exp.cdr, env, globals));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same shape, binding z164703, filtered by m65032 and continued with tag 109.
		/// </summary>
		public Flowable z165023(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != Compound.nil)
				return m65032(m65030(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 109, 
					exp.cdr, env, globals));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only a list of exactly one element: (x) binds x to m64708 and is filtered by
		/// m65036, while () or (x y) yield the empty stream.
		/// </summary>
		public Flowable m65028(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != Compound.nil && (object) exp.cdr == Compound.nil)
				return m65036(m65034(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The cast to Frame requires any non-empty matchresult to be a frame; the predicate
		/// z165033 runs in env adjoined with that frame, so it sees the binding just added.
		/// </summary>
		public Flowable m65036(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable predAnswer = null;
				predAnswer = z165033(env.adjoin((Frame) matchresult), globals);
				// An empty answer rejects the frame. A single answer rejects it only when it is
				// the Globals.FALSE object, compared by reference, and otherwise returns
				// matchresult unchanged. A multi-valued answer is flatmapped through the function
				// tagged 108 together with matchresult.
				if (predAnswer == KStream.theEmptyStream)
					predAnswer = KStream.theEmptyStream;
				else if (predAnswer.isSingletonStream())
					if (predAnswer != Globals.FALSE)
						predAnswer = matchresult;
					else
						predAnswer = KStream.theEmptyStream;
				else
					predAnswer = predAnswer.flatmap(new GenericInternalFunction(this, 108, 
						matchresult));
				return predAnswer;
			}
		}
		public Flowable z165033(Environment env, Globals globals)
		{
			// Applies the function bound to z164689 to the value of m64708 and the result of
			// calling z164697 with no arguments.
			return env.lookupVariable(KW_W.xxxx.z164689).apply(env.lookupVariable(KW_W.xxxx.m64708).cross(Compound.consFunc, env.lookupVariable(KW_W.xxxx.z164697).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, (Flowable) Compound.nil)), null, globals);
		}
		/// <summary>
		/// Records the element under m64708, which z165033 reads through the adjoined environment.
		/// </summary>
		public Flowable m65034(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(KW_W.xxxx.m64708, exp));
			return cframe;
		}
		/// <summary>
		/// Same filter as m65036, using predicate z165029 and tag 107 for multi-valued answers.
		/// </summary>
		public Flowable m65032(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable predAnswer = null;
				predAnswer = z165029(env.adjoin((Frame) matchresult), globals);
				if (predAnswer == KStream.theEmptyStream)
					predAnswer = KStream.theEmptyStream;
				else if (predAnswer.isSingletonStream())
					if (predAnswer != Globals.FALSE)
						predAnswer = matchresult;
					else
						predAnswer = KStream.theEmptyStream;
				else
					predAnswer = predAnswer.flatmap(new GenericInternalFunction(this, 107, 
						matchresult));
				return predAnswer;
			}
		}
		public Flowable z165029(Environment env, Globals globals)
		{
			// Like z165033, but the first argument is the value of z164703.
			return env.lookupVariable(KW_W.xxxx.z164689).apply(env.lookupVariable(KW_W.xxxx.z164703).cross(Compound.consFunc, env.lookupVariable(KW_W.xxxx.z164697).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, (Flowable) Compound.nil)), null, globals);
		}
		public Flowable m65030(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(KW_W.xxxx.z164703, exp));
			return cframe;
		}
		/// <summary>
		/// Same filter, using predicate m65024 and tag 106.
		/// </summary>
		public Flowable z165027(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable predAnswer = null;
				predAnswer = m65024(env.adjoin((Frame) matchresult), globals);
				if (predAnswer == KStream.theEmptyStream)
					predAnswer = KStream.theEmptyStream;
				else if (predAnswer.isSingletonStream())
					if (predAnswer != Globals.FALSE)
						predAnswer = matchresult;
					else
						predAnswer = KStream.theEmptyStream;
				else
					predAnswer = predAnswer.flatmap(new GenericInternalFunction(this, 106, 
						matchresult));
				return predAnswer;
			}
		}
		public Flowable m65024(Environment env, Globals globals)
		{
			// Like z165033, but the first argument is the value of m64558.
			return env.lookupVariable(KW_W.xxxx.z164689).apply(env.lookupVariable(KW_W.xxxx.m64558).cross(Compound.consFunc, env.lookupVariable(KW_W.xxxx.z164697).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, (Flowable) Compound.nil)), null, globals);
		}
		public Flowable z165025(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(KW_W.xxxx.m64558, exp));
			return cframe;
		}
		/// <summary>
		/// Same filter, using predicate z165019 and tag 105.
		/// </summary>
		public Flowable m65022(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable predAnswer = null;
				predAnswer = z165019(env.adjoin((Frame) matchresult), globals);
				if (predAnswer == KStream.theEmptyStream)
					predAnswer = KStream.theEmptyStream;
				else if (predAnswer.isSingletonStream())
					if (predAnswer != Globals.FALSE)
						predAnswer = matchresult;
					else
						predAnswer = KStream.theEmptyStream;
				else
					predAnswer = predAnswer.flatmap(new GenericInternalFunction(this, 105, 
						matchresult));
				return predAnswer;
			}
		}
		public Flowable z165019(Environment env, Globals globals)
		{
			// Unlike the other predicates, the second argument comes from applying m65018 to a
			// one-element list holding the constant z14487, not from calling z164697 with no
			// arguments.
			return env.lookupVariable(KW_W.xxxx.z164689).apply(env.lookupVariable(KW_W.xxxx.z164557).cross(Compound.consFunc, env.lookupVariable(KW_W.xxxx.m65018).apply(((Sexp)(Sexp) KW_W.xxxxx.z14487).cross(Compound.consFunc, (Flowable) Compound.nil), null, globals).cross(Compound.consFunc, (Flowable) Compound.nil)), null, globals);
		}
		public Flowable m65020(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(KW_W.xxxx.z164557, exp));
			return cframe;
		}
		/// <summary>
		/// Succeeds only when the functor is m64576; z165015 then requires exactly two arguments.
		/// </summary>
		public Flowable m65016(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KW_W.xxxx.m64576)) != null)
				return z165015(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable z165015(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For arguments (a b), z164573 is bound to a and m64556 to b; one or three arguments
			// give the empty stream and add no binding.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(KW_W.xxxx.z164573, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(KW_W.xxxx.m64556, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable m65012(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when the functor is z164583, then passes the argument list to z165011.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KW_W.xxxx.z164583)) != null)
				return z165011(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
	} /* End of CLASS. */
}
