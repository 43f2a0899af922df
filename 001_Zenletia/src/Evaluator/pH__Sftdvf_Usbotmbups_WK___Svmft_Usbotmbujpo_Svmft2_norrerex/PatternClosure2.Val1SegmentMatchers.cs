/*
 * Matches a Case term and rebuilds it as a new term. The Case arguments must split into a Val1
 * segment, one SeqTransition element and a trailing EmbeddedComments segment. The SeqTransition
 * arguments must in turn split into a Code1 segment, an argument-less GotoNext element and a
 * trailing S3 segment. Each matcher takes a Frame and returns either that frame, extended with
 * bindings, as a Flowable, or KStream.theEmptyStream on failure. Segment matchers try split points
 * from shortest upward and pass continuations as GenericInternalFunction or GenericPromise objects
 * that carry a numeric code and saved arguments. z140187 reads the bindings back from an
 * Environment to build the output.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft2_norrerex
{
	using TranslatorSymbols = Zenletia.Evaluator.TranslationRules.TranslatorSymbols;
	using System;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	
	
	public partial class PatternClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Succeeds only on an empty argument list, returning the frame unchanged as the result.
		/// </summary>
		public Flowable z140229(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp == Compound.nil))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts a SameLine term with no arguments; wfeFunctorCheckExpression yields null for any
		/// other functor, giving the empty stream.
		/// </summary>
		public Flowable m40226(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.SameLine)) != null)
				return z140225(((Compound) ((Compound) exp)).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable z140225(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp == Compound.nil))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry for the Case pattern: strips the functor and hands on the argument list, where
		/// segment start and current position both begin at the head.
		/// </summary>
		public Flowable z140221(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Case)) != null)
				return m40220(((Compound) ((Compound) exp)).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable m40220(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return m40192(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// iseg stays fixed as the Val1 segment start, while exp is the moving position just past
		/// the segment.
		/// </summary>
		public Flowable m40192(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Keeps the frame without the Val1 binding so the deferred continuation can rebuild
			// it.
			Frame _cframe_0 = cframe;
			Flowable f = null;
			// b is bound once and then grown in place by setEnd, so the frame sees each longer
			// Val1 without a new binding. For arguments (a (SeqTransition ...) c), Val1 starts
			// empty and fails at a. It then ends before the second element, so Val1 covers (a) and
			// the SeqTransition head matches.
			SegmentAtom b = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.Val1, (Flowable) b));
			// The comma expression advances exp before setEnd, so the segment always ends at the
			// element about to be tried.
			for (; exp != Compound.nil; exp = exp.cdr, b.setEnd(exp))
				if ((object) (f = z140211(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable __0 = f;
					PatternClosure2 __1 = this;
					int __2 = 3;
					
					// Saves the position, segment start and unextended frame, so longer Val1
					// splits are produced later and interleaved with the first results.
					Object[] __3 = new Object[]{exp, iseg, _cframe_0, env, globals};
					return __0.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(__1,__2,__3));
				}
			// Reached only with exp nil, where z140211 returns the empty stream, since a
			// SeqTransition element must still follow Val1.
			return z140211(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the head as a SeqTransition term and flatmaps each resulting frame through a
		/// continuation holding the remaining arguments.
		/// </summary>
		public Flowable z140211(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				Flowable f = z140209(exp.car, cframe, env, globals);
				PatternClosure2 __0 = this;
				int __1 = 2;
				
				Object[] __2 = new Object[]{exp.cdr, env, globals};
				return f.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(__0,__1,__2));
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable z140193(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return m40210(exp, exp, cframe, env, globals);
		}
		public Flowable m40210(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds EmbeddedComments to everything from exp to the list end, so this trailing
			// segment cannot fail.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.EmbeddedComments, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable z140209(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.SeqTransition)) != null)
				return m40208(((Compound) ((Compound) exp)).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable m40208(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return m40194(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same split search as m40192, applied to the SeqTransition arguments with Code1 and code
		/// 1; the last call again fails at the list end because GotoNext must follow.
		/// </summary>
		public Flowable m40194(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame _cframe_0 = cframe;
			Flowable f = null;
			SegmentAtom b = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.Code1, (Flowable) b));
			for (; exp != Compound.nil; exp = exp.cdr, b.setEnd(exp))
				if ((object) (f = z140199(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable __3 = f;
					PatternClosure2 __4 = this;
					int __5 = 1;
					
					Object[] __6 = new Object[]{exp, iseg, _cframe_0, env, globals};
					return __3.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(__4,__5,__6));
				}
			return z140199(exp, cframe, env, globals);
		}
		public Flowable z140199(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				// Matches the head as GotoNext, then continues with the tail.
				Flowable f = z140197(exp.car, cframe, env, globals);
				PatternClosure2 __0 = this;
				int __1 = 0;
				
				Object[] __2 = new Object[]{exp.cdr, env, globals};
				return f.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(__0,__1,__2));
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable z140195(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return m40198(exp, exp, cframe, env, globals);
		}
		public Flowable m40198(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds S3 to whatever follows GotoNext.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.S3, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable z140197(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.GotoNext)) != null)
				return m40196(((Compound) ((Compound) exp)).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable m40196(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// GotoNext must carry no arguments.
			if ((exp == Compound.nil))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		public Flowable z140187(Environment env, Globals globals)
		{
			// Builds (UseGotosForCasesCs (Seq S1... (Case Val1... (SeqTransition Code1... S3...)
			// EmbeddedComments...) Blank...)). appendFunc splices a segment's elements in, while
			// consFunc adds one element; the matched GotoNext element is left out.
			return env.lookupVariable(TranslatorSymbols.UseGotosForCasesCs).apply(env.lookupVariable(TranslatorSymbols.Seq).apply(env.lookupVariable(TranslatorSymbols.S1).cross(Compound.appendFunc, env.lookupVariable(TranslatorSymbols.Case).apply(env.lookupVariable(TranslatorSymbols.Val1).cross(Compound.appendFunc, env.lookupVariable(TranslatorSymbols.SeqTransition).apply(env.lookupVariable(TranslatorSymbols.Code1).cross(Compound.appendFunc, env.lookupVariable(TranslatorSymbols.S3).cross(Compound.appendFunc, (Flowable) Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.EmbeddedComments).cross(Compound.appendFunc, (Flowable) Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.Blank).cross(Compound.appendFunc, (Flowable) Compound.nil))), null, globals).cross(Compound.consFunc, (Flowable) Compound.nil), null, globals);
		}
	}
}
