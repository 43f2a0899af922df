/*
 * Matches an s-expression against four shapes and returns a stream of binding frames, one for each
 * way the expression fits. smatch starts from the empty frame, and EvaluateInterleaved first tries
 * a DollarBreak form with no arguments. Each later shape is wrapped in a GenericPromise that calls
 * back into call with a label: 3 tries DollarBlock, 2 tries DollarIf starting with TRUE, and 1
 * tries DollarIf starting with FALSE. An element counts as an item only when AMHelper.isType
 * reports it as BreakStatement, the symbol this object defines itself under. Successful matches
 * bind S1 and S2 to SegmentAtom slices of the argument list.
 */
using Reference=System.Object;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using streams = Zenletia.Kablok.Runtime.evaluator.streams;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Forzable = Zenletia.Kablok.Runtime.evaluator.streams.Forzable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using AMHelper = Zenletia.Kablok.Runtime.matcher.AMHelper;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
	using Property = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property;
	using TypeConstructor = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor;
	using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
	public class SegmentPatternProperty : Property
	{
		/// <summary>
		/// Stores e and g, uses BreakStatement as this property's type, and defines that symbol in
		/// e as this object.
		/// </summary>
		public SegmentPatternProperty(Environment e, Globals g)
		{
			this.env = e;
			this.globals = g;
			this.type = TransformSymbols.BreakStatement;
			this.env.defineVariable(TransformSymbols.BreakStatement, this);
		}
		/// <summary>
		/// Runs a deferred alternative. state holds the arguments captured when the promise was
		/// made, in the same order as the target method's parameters, and arg is not read. The
		/// labels chain: 3 yields the group match interleaved with 2, and 2 yields the tail match
		/// interleaved with 1. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, Reference[] state, Sexp arg)
		{
			streams.Flowable result = null;
			
			switch (label)
			{
				
				case 0: 
				{
					// Label 0 resumes a group scan one element past the item that just matched. It
					// keeps the original segment start and the frame from before S1 was bound.
					result = ParseSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				}
				
				case 1: 
				{
					result = EvaluateLeading((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				}
				
				case 2: 
				{
					result = EvaluateTrailing((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 1, new Reference[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				}
				
				case 3: 
				{
					result = EvaluateOptional((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 2, new Reference[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				}
				
			}
			return (streams.Flowable) result;
		}
		
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			streams.Flowable result = null;
			// Matching starts from the empty frame, so every frame produced holds only the
			// bindings this class adds.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			{
				result = EvaluateInterleaved(exp, cframe, env, globals);
			}
			return (streams.Flowable) result;
		}
		
		public streams.Flowable EvaluateInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = cframe;
			
			streams.Flowable nap;
			nap = ParseHead(exp, cframe, env, globals);
			// The DollarBreak result comes first; the other forms are built only through the label
			// 3 promise.
			return nap.interleave(new GenericPromise(this, 3, new Reference[]{exp, newFrame, env, globals}));
		}
		
		public streams.Flowable EvaluateLeading(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ParseRest(exp, cframe, env, globals);
		}
		
		public streams.Flowable EvaluateTrailing(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ParseTail(exp, cframe, env, globals);
		}
		
		public streams.Flowable EvaluateOptional(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ParseGroup(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Handles the DollarIf form whose first argument is FALSE; any other head gives the empty
		/// stream.
		/// </summary>
		public streams.Flowable ParseRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp e;
			if ((e = WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.DollarIf)) != null)
			{
				return MatchRestPair(((Compound) e).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs exactly three arguments: FALSE, any second value, and a BreakStatement-typed
		/// third. On success cframe comes back unchanged as the only result. For example, (FALSE x
		/// b) with b of that type yields cframe, while (TRUE x b) or a two-element list yields the
		/// empty stream.
		/// </summary>
		public streams.Flowable MatchRestPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp.Length() == 3)
			{
				if (!(exp.car.equalp(Globals.FALSE)))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					{
						Compound exp1 = exp.cdr;
						Compound exp2 = exp1.cdr;
						
						if (!(AMHelper.isType(TransformSymbols.BreakStatement, exp2.car, env, globals)))
							return KStream.theEmptyStream;
						
						return cframe;
					}
				}
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Handles the DollarIf form whose first argument is TRUE.
		/// </summary>
		public streams.Flowable ParseTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp e;
			if ((e = WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.DollarIf)) != null)
			{
				return MatchTailArgs(((Compound) e).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public streams.Flowable MatchTailArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// The first argument must be TRUE and the second a BreakStatement-typed item; an empty
			// list or a missing item fails.
			if ((exp != Compound.nil) && (exp.car.equalp(Globals.TRUE)))
			{
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			
			if (!(exp == Compound.nil))
			{
				if (!(AMHelper.isType(TransformSymbols.BreakStatement, exp.car, env, globals)))
					return KStream.theEmptyStream;
				
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			
			// S1 spans from the element after the item to the end of the list, so for (TRUE b c d)
			// it covers (c d).
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		public streams.Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(TransformSymbols.S1, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Handles DollarBlock. ParseGroupTail passes the argument list both as the scan position
		/// and as the segment start.
		/// </summary>
		public streams.Flowable ParseGroup(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp e;
			if ((e = WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.DollarBlock)) != null)
			{
				return ParseGroupTail(((Compound) e).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public streams.Flowable ParseGroupTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ParseSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans the arguments for the first BreakStatement-typed element and returns its frame,
		/// leaving later items to label 0. Each frame binds S1 to the segment that starts at iseg
		/// and ends at the item, and S2 to the elements after the item. For (a b c) with only b
		/// typed, S1 runs from a up to b and S2 covers (c).
		/// </summary>
		public streams.Flowable ParseSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = cframe;
			streams.Flowable itre28 = null;
			
			// Bind exp to a property value so we can update the binding
			SegmentAtom flexp = new SegmentAtom(iseg, exp);

			cframe = cframe.addBinding(new Binding(TransformSymbols.S1, flexp));
			
			// The step advances exp before calling setEnd, so flexp's end always matches the
			// position being tried.
			for (; exp != Compound.nil; exp = exp.cdr, flexp.setEnd(exp))
			{
				{
					if ((itre28 = ParseSegmentItem(exp, cframe, env, globals)) != KStream.theEmptyStream)
					{
						streams.Flowable nap = itre28;
						// newFrame is captured instead of cframe so that the resumed scan does not
						// carry this S1 binding; it binds its own.
						return nap.interleave(new GenericPromise(this, 0, new Reference[]{exp, iseg, newFrame, env, globals}));
					}
				}
			}
			// Reached only after the loop has run off the list, so exp is nil here and this
			// returns the empty stream.
			return ParseSegmentItem(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Checks that the element at exp is BreakStatement-typed, then binds S2 to the elements
		/// after it; at the end of the list it fails.
		/// </summary>
		public streams.Flowable ParseSegmentItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (!(exp == Compound.nil))
			{
				if (!(AMHelper.isType(TransformSymbols.BreakStatement, exp.car, env, globals)))
					return KStream.theEmptyStream;
				
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			
			return BindEmptySegment(exp, exp, cframe, env, globals);
		}
		
		public streams.Flowable BindEmptySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(TransformSymbols.S2, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Matches only a DollarBreak form with no arguments, and returns cframe as its single
		/// result.
		/// </summary>
		public streams.Flowable ParseHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp e;
			if ((e = WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.DollarBreak)) != null)
			{
				return ExpectEnd(((Compound) e).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public streams.Flowable ExpectEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
