/*
 * Dispatches on an id fixed at construction to one of four calls on procedures found in the
 * captured environment: three take one argument and one takes none. For ids 0, 2 and 3, apply
 * binds the single argument under Name in a new frame, adjoins it to the environment, and passes
 * PThis with that value to the looked-up procedure. Id 1 accepts only an empty argument list and
 * passes PThis alone. A failed match falls through to an exp-dependent result or exception.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Closures
{
	public class EmptyArgClosureAtom:ClosureAtom
	{
		/// <summary>
		/// Maps 3 to the Outer pair, 2 to the Inner pair, 1 to ApplyEmptyPair and 0 to
		/// BindOperandOnly with ApplyOperandPair.
		/// </summary>
		private System.Int32 closureid = 0;
		
		public EmptyArgClosureAtom(System.Int32 cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		public  override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable res = null;
			Flowable temp = null;
			switch(closureid)
			{
				case 3: 
					temp = BindOuterOperand(args, env, globals); if (temp != KStream.theEmptyStream) res = ApplyOuterPair(env.adjoin((Frame) temp.getHead()), globals);
					break;
				
				case 2: 
					temp = BindInnerOperand(args, env, globals); if (temp != KStream.theEmptyStream) res = ApplyInnerPair(env.adjoin((Frame) temp.getHead()), globals);
					break;
				
				case 1: 
					// Id 1 has no Bind method: an empty list matches, with the empty PairFrame.nil
					// as the frame, and any argument at all counts as a failed bind.
					if (args == Compound.nil)
					{
						temp = PairFrame.nil;
						res = ApplyEmptyPair(env.adjoin((Frame) temp.getHead()), globals);
					}
					else temp = KStream.theEmptyStream;
					break;
				
				case 0: 
					temp = BindOperandOnly(args, env, globals); if (temp != KStream.theEmptyStream) res = ApplyOperandPair(env.adjoin((Frame) temp.getHead()), globals);
					break;
				
			}
			// The nested ifs attach the else branches to the exp test, so on a failed match
			// CallXOperator gives the empty stream, another SymbolAtom is returned as is, and
			// other values or null throw UnknownErrorException.
			if (temp == KStream.theEmptyStream)if (exp == SymbolNames.CallXOperator) res = KStream.theEmptyStream;
			else if (exp is SymbolAtom) res = exp;
			else throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			return res;
		}
		/// <summary>
		/// For a one-element list (n), the frame binds Name to n; the empty list, or two or more
		/// elements, return KStream.theEmptyStream.
		/// </summary>
		public Flowable BindOuterOperand(Compound exp, Environment env, Globals globals)
		{
			Frame res = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				res = res.addBinding(new Binding(SymbolNames.Name, exp.car));
				return res;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Passes the list (PThis value, Name value) to CSymbolTableManagerAddImport with a null
		/// exp.
		/// </summary>
		public Flowable ApplyOuterPair(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.CSymbolTableManagerAddImport).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, env.lookupVariable(SymbolNames.Name).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
		}
		/// <summary>
		/// Matches exactly as BindOuterOperand does; only the Apply method run after it differs.
		/// </summary>
		public Flowable BindInnerOperand(Compound exp, Environment env, Globals globals)
		{
			Frame res = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				res = res.addBinding(new Binding(SymbolNames.Name, exp.car));
				return res;
			}
			else return KStream.theEmptyStream;
		}
		public Flowable ApplyInnerPair(Environment env, Globals globals)
		{
			// Passes (PThis, Name) to CSymbolTableManagerSetCurrentFile.
			return env.lookupVariable(SymbolNames.CSymbolTableManagerSetCurrentFile).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, env.lookupVariable(SymbolNames.Name).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
		}
		/// <summary>
		/// The argument list holds PThis only, since this operation takes no operand.
		/// </summary>
		public Flowable ApplyEmptyPair(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.CSymbolTableManagerEndCurrentClass).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals);
		}
		public Flowable BindOperandOnly(Compound exp, Environment env, Globals globals)
		{
			Frame res = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				res = res.addBinding(new Binding(SymbolNames.Name, exp.car));
				return res;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Passes (PThis, Name) to CSymbolTableManagerSetCurrentClass.
		/// </summary>
		public Flowable ApplyOperandPair(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.CSymbolTableManagerSetCurrentClass).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc, env.lookupVariable(SymbolNames.Name).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
		}
	}
}
