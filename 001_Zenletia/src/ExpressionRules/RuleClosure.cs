/*
 * Runs one of four rules picked by an integer id given at construction. apply checks the argument
 * list against that rule's length, binds its elements by position into a fresh frame, and runs the
 * rule body in the closure's environment extended with that frame. Ids 0 to 2 append built
 * expressions to the InstanceBlocks variable through operators looked up in the environment, then
 * return a FieldsDecl application; id 3 binds Fields and yields Compound.nil. When a length check
 * fails, apply decides the result from exp instead.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.ExpressionRules
{
	/// <summary>
	/// Shares the environment held by ClosureAtom across all rule bodies, and adds a closure id
	/// that selects which bind/apply pair apply runs.
	/// </summary>
	public class RuleClosure:ClosureAtom
	{

		/// <summary>
		/// Entry for id 3: starts from the empty PairFrame.nil and passes the same list as both exp
		/// and iseg, so iseg carries nothing of its own here.
		/// </summary>
		public Flowable EvaluateBaseRule(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			return ExtendBaseRule(exp, exp, frame, env, globals);
		}
		
		/// <summary>
		/// Returns the extended frame itself as the Flowable; unlike the Bind methods there is no
		/// length check, so any list shape is accepted.
		/// </summary>
		public Flowable ExtendBaseRule(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
            // Wraps the whole expression in a SegmentAtom with a Compound.nil tail and binds it to
            // Fields; addBinding returns a new frame, so the result must be reassigned.
            cframe=cframe.addBinding(new Binding(SymbolAtoms.Fields, new SegmentAtom(exp, Compound.nil)));
            return cframe;
		}
		
		/// <summary>
		/// Ignores both arguments and yields Compound.nil, so environments passed in by apply or
		/// call are built but not read here.
		/// </summary>
		public Flowable EmptyResult(Environment env, Globals globals)
		{
			return Compound.nil;
		}
		
		/// <summary>
		/// Binds a four-element list positionally: for (m t n p), Modif=m, TypeSymbol=t, NameRef=n,
		/// Param=p. Any other length returns KStream.theEmptyStream, which apply treats as "no
		/// match".
		/// </summary>
		public Flowable BindFourArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Modif, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.TypeSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.NameRef, exp.car));
				exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.Param, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return (KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Requires a frame from BindFourArgs adjoined to env, since it reads Modif, TypeSymbol,
		/// NameRef and Param.
		/// </summary>
		public Flowable ApplyFourArgRule(Environment env, Globals globals)
		{
			// Appends two items to InstanceBlocks and stores the result of Segment over it: a
			// PercentEquals of PercentId(NameRef) and
			// PercentNew(PercentCall(PercentId(TypeSymbol), PercentParam())), then a PercentEquals
			// that assigns Arrow(Param) to PercentDot of PercentId(NameRef) and TitleText.
			// Argument lists are built by crossing with Compound.consFunc down to Compound.nil,
			// and the result of setVariable is forced with forceAllSolutions.
			env.setVariable(SymbolAtoms.InstanceBlocks, env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.InstanceBlocks).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.PercentEquals).apply(env.lookupVariable(SymbolAtoms.PercentId).apply(env.lookupVariable(SymbolAtoms.NameRef).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.PercentNew).apply(env.lookupVariable(SymbolAtoms.PercentCall).apply(env.lookupVariable(SymbolAtoms.PercentId).apply(env.lookupVariable(SymbolAtoms.TypeSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.PercentParam).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.PercentEquals).apply(env.lookupVariable(SymbolAtoms.PercentDot).apply(env.lookupVariable(SymbolAtoms.PercentId).apply(env.lookupVariable(SymbolAtoms.NameRef).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)LiteralAtoms.TitleText).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.Arrow).apply(env.lookupVariable(SymbolAtoms.Param).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals)).forceAllSolutions();
			// Result is FieldsDecl applied to Modif with PercentId(TypeSymbol) and
			// FieldDecl(NameRef) appended; the three-, four- and six-argument rules all return
			// this same shape.
			return (env.lookupVariable(SymbolAtoms.FieldsDecl).apply(env.lookupVariable(SymbolAtoms.Modif).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.PercentId).apply(env.lookupVariable(SymbolAtoms.TypeSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.FieldDecl).apply(env.lookupVariable(SymbolAtoms.NameRef).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals));
		}
		
		/// <summary>
		/// Same positional scheme as BindFourArgs without Param: (m t n) gives Modif=m,
		/// TypeSymbol=t, NameRef=n; other lengths yield the empty stream.
		/// </summary>
		public Flowable BindThreeArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Modif, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.TypeSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.NameRef, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return (KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Needs a frame from BindThreeArgs adjoined to env.
		/// </summary>
		public Flowable ApplyThreeArgRule(Environment env, Globals globals)
		{
			// Appends only the construction item, PercentEquals of PercentId(NameRef) and a
			// PercentNew of PercentCall on the type, and adds no member assignments, since no
			// parameter is bound.
			env.setVariable(SymbolAtoms.InstanceBlocks, env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.InstanceBlocks).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.PercentEquals).apply(env.lookupVariable(SymbolAtoms.PercentId).apply(env.lookupVariable(SymbolAtoms.NameRef).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.PercentNew).apply(env.lookupVariable(SymbolAtoms.PercentCall).apply(env.lookupVariable(SymbolAtoms.PercentId).apply(env.lookupVariable(SymbolAtoms.TypeSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.PercentParam).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
			return (env.lookupVariable(SymbolAtoms.FieldsDecl).apply(env.lookupVariable(SymbolAtoms.Modif).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.PercentId).apply(env.lookupVariable(SymbolAtoms.TypeSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.FieldDecl).apply(env.lookupVariable(SymbolAtoms.NameRef).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals));
		}
		
		/// <summary>
		/// Binds six elements: the first three as in BindThreeArgs, then P1, P2 and P3 from
		/// positions four to six; other lengths yield the empty stream.
		/// </summary>
		public Flowable BindSixArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (exp.Length() == 6)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Modif, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.TypeSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.NameRef, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.P1, exp.car));
				exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.P2, exp.car));
				exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.P3, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return (KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Needs a frame from BindSixArgs adjoined to env.
		/// </summary>
		public Flowable ApplySixArgRule(Environment env, Globals globals)
		{
			// After the construction item, appends three PercentEquals items assigning Arrow(P1),
			// Arrow(P2) and Arrow(P3) to PercentDot of PercentId(NameRef) with ValueText,
			// MinimumText and MaximumText respectively, in that order.
			env.setVariable(SymbolAtoms.InstanceBlocks, env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.InstanceBlocks).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.PercentEquals).apply(env.lookupVariable(SymbolAtoms.PercentId).apply(env.lookupVariable(SymbolAtoms.NameRef).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.PercentNew).apply(env.lookupVariable(SymbolAtoms.PercentCall).apply(env.lookupVariable(SymbolAtoms.PercentId).apply(env.lookupVariable(SymbolAtoms.TypeSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.PercentParam).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.PercentEquals).apply(env.lookupVariable(SymbolAtoms.PercentDot).apply(env.lookupVariable(SymbolAtoms.PercentId).apply(env.lookupVariable(SymbolAtoms.NameRef).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)LiteralAtoms.ValueText).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.Arrow).apply(env.lookupVariable(SymbolAtoms.P1).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.PercentEquals).apply(env.lookupVariable(SymbolAtoms.PercentDot).apply(env.lookupVariable(SymbolAtoms.PercentId).apply(env.lookupVariable(SymbolAtoms.NameRef).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)LiteralAtoms.MinimumText).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.Arrow).apply(env.lookupVariable(SymbolAtoms.P2).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.PercentEquals).apply(env.lookupVariable(SymbolAtoms.PercentDot).apply(env.lookupVariable(SymbolAtoms.PercentId).apply(env.lookupVariable(SymbolAtoms.NameRef).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)LiteralAtoms.MaximumText).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.Arrow).apply(env.lookupVariable(SymbolAtoms.P3).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals)).forceAllSolutions();
			return (env.lookupVariable(SymbolAtoms.FieldsDecl).apply(env.lookupVariable(SymbolAtoms.Modif).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.PercentId).apply(env.lookupVariable(SymbolAtoms.TypeSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.FieldDecl).apply(env.lookupVariable(SymbolAtoms.NameRef).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals));
		}
		
		/// <summary>
		/// Continuation for the flatmap in the id-3 branch of apply; state[0] carries the Globals.
		/// Only label 0 does work; any other label returns null.
		/// </summary>
		public override Flowable call(int label, System.Object[] state, Sexp arg)
		{
			Flowable res = null;
			int k = label;
			if (k != 0)
			{
			}
			else
			{
				// Adjoins the frame at the head of arg to env and stores it in the static
				// InternalFunction.addjoinresult, so later code can reach the most recent extended
				// environment.
				InternalFunction.addjoinresult = env.adjoin((Frame) (arg.getHead()));
				res = EmptyResult(InternalFunction.addjoinresult, (Globals) state[0]);
			}
			return res;
		}

		/// <summary>
		/// Selects the rule in apply: 0 six arguments, 1 three, 2 four, 3 the Fields rule; any
		/// other value matches no case and apply returns null.
		/// </summary>
		private int closureid = 0;
        public RuleClosure(int cid, Environment env, Globals globals):base(env)
        {
            closureid = cid;
        }
		
		/// <summary>
		/// exp doubles as a call-mode marker: CallXOperator asks for stream results, and any other
		/// value is what gets returned when the arguments do not match.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable res = null;
			Flowable r = null;
			switch (closureid)
			{
				case 3: 
					r = EvaluateBaseRule(args, env, globals);
					// With CallXOperator the frame stream is flatmapped through call(0, ...);
					// otherwise the head frame is adjoined once and Compound.nil returned.
					if (r != KStream.theEmptyStream)
						if (exp != SymbolAtoms.CallXOperator)
						{
							res = EmptyResult(env.adjoin((Frame) (r.getHead())), globals);
						}
						else
						{
							res = r.flatmap(new GenericInternalFunction(this, 0, new System.Object[]{globals}));
						}
					break;
				
				case 2: 
					// The same three steps repeat for ids 1 and 0: bind, and only on a match
					// adjoin the head frame and run the body.
					r = BindFourArgs(args, env, globals);
					if (r != KStream.theEmptyStream)
					{
						res = ApplyFourArgRule(env.adjoin((Frame) (r.getHead())), globals);
					}
					break;
				
				case 1: 
					r = BindThreeArgs(args, env, globals);
					if (r != KStream.theEmptyStream)
					{
						res = ApplyThreeArgRule(env.adjoin((Frame) (r.getHead())), globals);
					}
					break;
				
				case 0: 
					r = BindSixArgs(args, env, globals);
					if (r != KStream.theEmptyStream)
					{
						res = ApplySixArgRule(env.adjoin((Frame) (r.getHead())), globals);
					}
					break;
				}
			// Fallback when binding fails: CallXOperator gives the empty stream, any other
			// SymbolAtom is returned as is, and anything else throws UnknownErrorException with
			// exp's text or "Out of the language" when exp is null.
			if (r == KStream.theEmptyStream)
				if (exp == SymbolAtoms.CallXOperator)
					res = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					res = exp;
				else
					throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());

			return res;
		}
	}
}
