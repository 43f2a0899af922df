/*
 * Registers the constructor behind PrintWarningClosure. DefineWarningConstructorVariable declares
 * VjEwiComment and binds the functor to a new instance, whose constructor also binds VjEwiComment
 * to itself. execbody installs closure id 0 as PreProcess and id 1 as Trans. match splits a
 * non-empty argument list into EwiId, its first element, and EwiParams, a SegmentAtom over the
 * rest. These are the two variables the id 1 closure reads.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex
{
	public class PrintWarningConstructor:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineWarningConstructorVariable(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The type is declared before the instance exists, so the constructor's own binding of
			// VjEwiComment comes after the declaration.
			env.declareType(TransformSymbols.VjEwiComment);
			return env.defineVariable(functor, new PrintWarningConstructor(env, globals));
		}

        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.defineVariable(TransformSymbols.PreProcess, new PrintWarningClosure(0, env, globals));
            env.defineVariable(TransformSymbols.Trans, new PrintWarningClosure(1, env, globals));
        }

        /// <summary>
        /// Any non-empty list is accepted, unlike the exactly-one-argument match in
        /// ConstantExpressionConstructor. Example: (w1 a b) binds EwiId to w1 and EwiParams to a
        /// segment over (a b). (w1) gives a segment over nil, and nil gives theEmptyStream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.EwiId, exp.car));
                // exp now points at the tail of the list, and that tail is what the segment wraps.
                exp = exp.cdr;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // The same tail is passed for both exp and iseg.
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The segment is built from the remaining list and Compound.nil. The frame, now
            // holding both bindings, is returned as the match result.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.EwiParams, new SegmentAtom((Compound) exp, (Compound) Compound.nil)));
            
            return cframe;
        }
		
		/// <summary>
		/// Passes DollarPrintWarning to the base, keeps e and g, and registers this instance under
		/// VjEwiComment in e.
		/// </summary>
		public PrintWarningConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base(TransformSymbols.DollarPrintWarning)
		{
			this.env = e;
			this.globals = g;
			this.type = TransformSymbols.VjEwiComment;
			e.defineVariable(TransformSymbols.VjEwiComment, this);
		}
	}
}
