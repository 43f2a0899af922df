/*
 * Registers a type constructor for the assignment operator under a statement-expression type, and
 * splits two-element assignment forms into their left and right sides. Define declares the type
 * and binds the functor to a new instance, whose constructor also binds the statement-expression
 * symbol to that instance in the same environment. When the body runs, execbody installs three
 * rule closures (type lookup, type calculation and translation) and resets the type symbol to nil.
 * match supplies the LeftSide and RightSide bindings for a matched form.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex
{
    public class ControlDefinitions : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        
        /// <summary>
        /// The type is declared first, then the new instance's constructor binds that same symbol
        /// to itself in env, so after this call env holds both; the result is whatever
        /// defineVariable yields for the functor binding.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.declareType(TranslatorSymbols.VjStatementExpression);
            return env.defineVariable(functor, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex.ControlDefinitions(env, globals));
        }
        
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeRules = this.DefineGetExpType(env, globals);
            // Forcing all solutions makes the returned definition stream run now, so TypeSymbol
            // and GetExpType are bound before CalcType, FullRightSide and Trans are defined.
            typeRules.forceAllSolutions();
            // The three rule closures share env and globals and differ only in the integer passed
            // in: 0 for GetExpType, 1 for CalcType, 2 for Trans.
            env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex.TranslatorSymbols.CalcType, new Zenletia.Evaluator.RuleClosure4(1, env, globals));
            // FullRightSide gets the value RightSide resolves to in env when this line runs, not a
            // link to the name RightSide.
            env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex.TranslatorSymbols.FullRightSide, env.lookupVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex.TranslatorSymbols.RightSide));
            env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex.TranslatorSymbols.Trans, new Zenletia.Evaluator.RuleClosure4(2, env, globals));
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineGetExpType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex.TranslatorSymbols.TypeSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))).forceAllSolutions();
            // TypeSymbol is bound to the empty compound and forced just above, before GetExpType
            // is defined; execbody forces the returned stream.
            return env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex.TranslatorSymbols.GetExpType, new Zenletia.Evaluator.RuleClosure4(0, env, globals));
        }
        
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame fFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only forms of exactly two elements match. For (x 5), LeftSide binds x and RightSide
            // binds 5, and the frame is returned as the single result. (x) or (x 5 6) give the
            // empty stream, meaning no match.
            if ((exp.Length() == 2))
            {
                fFrame = fFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex.TranslatorSymbols.LeftSide, exp.car));
                exp = exp.cdr;
                fFrame = fFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex.TranslatorSymbols.RightSide, exp.car));
                exp = exp.cdr;
                return fFrame;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        public ControlDefinitions(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
                base(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex.TranslatorSymbols.AssignOperator)
        {
            // The base call ties this constructor to the assignment operator. The instance keeps e
            // and g for its rule closures and gives its type as the statement-expression symbol.
            this.env = e;
            this.globals = g;
            this.type = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex.TranslatorSymbols.VjStatementExpression;
            e.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex.TranslatorSymbols.VjStatementExpression, this);
        }
    }
}
