/*
 * Matches a list of at least three elements, binding the first to NewName, the second to
 * MethodRef, the last to Body and everything between to Params as a segment. match moves the two
 * leading elements into a frame and hands the rest to MatchSegments, which tests MatchLastElement
 * at each position. A match comes back interleaved with a GenericPromise that call resumes under
 * label 0, so later alternatives are produced lazily.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex
{
	public class SegmentPattern2 : TypeConstructor
	{
		/// <summary>
		/// Binds functor to a new instance, whose constructor also binds VjClassDecl to that same
		/// instance in env.
		/// </summary>
		public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(SymbolCatalog.VjClassDecl);
			return env.defineVariable(functor, new SegmentPattern2(env, globals));
		}
		#region Public Methods
		public override void execbody(Environment env, Globals globals)
		{
			env.defineVariable(SymbolCatalog.Trans, new DeferredStream(0, env, globals));
		}
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.NewName, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.MethodRef, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			// With exactly two elements exp is nil here and MatchSegments yields the empty stream,
			// so three elements is the minimum.
			return MatchSegments(exp, exp, cframe, env, globals);
		}

		public Flowable MatchSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// eframe is the frame before Params is added, so a resumed search binds a fresh
			// segment.
			Frame eframe = cframe;
			Flowable rest = null;
			SegmentAtom btempSegment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Params, btempSegment));
			// The increment moves exp before setEnd, so the segment ends at the current position;
			// for a remainder [a b c] only [c] passes, giving Params [a b] and Body c.
			for (; exp != Compound.nil; exp = exp.cdr, btempSegment.setEnd(exp))
			{
				if ((rest = MatchLastElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return rest.interleave(new GenericPromise(this, 0, new object[] { exp, iseg, eframe, env, globals }));
				}
			}

			return MatchLastElement(exp, cframe, env, globals);
		}
		public Flowable MatchLastElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Body, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		#endregion Public Methods
		#region Protected Methods
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 0:
					// Resumes after the matched position; after the last element that is nil,
					// which ends the stream.
					result = MatchSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
			}
			return result;
		}
		#endregion Protected Methods
		#region Constructors
		public SegmentPattern2(Environment e, Globals g) : base(SymbolCatalog.AnonymousClassTrans)
		{
			this.env = e;
			this.globals = g;
			this.type = SymbolCatalog.VjClassDecl;
			e.defineVariable(SymbolCatalog.VjClassDecl, this);
		}
		#endregion Constructors
	}
}
