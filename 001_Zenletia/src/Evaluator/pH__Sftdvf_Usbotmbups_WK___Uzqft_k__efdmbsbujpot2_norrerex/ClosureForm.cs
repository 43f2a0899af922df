/*
 * Holds the bodies of four closures, picked by closureid, and the branch cases that their stream
 * steps call back into. apply matches the argument list against a clause. Ids 0 and 1 take an
 * empty list, and ids 2 and 3 take a single Csharp or Vb7 symbol. It then adjoins the match frame
 * to the closure's environment and runs the body. Ids 2 and 3 go through DefineScope, which
 * defines NewType and NewName in that environment, registers the variable through StAddNewVar and
 * ends in a form headed by VariableMarker. The ifmethod cases and RunQuery read NewType and
 * NewName back from env, so DefineScope's two defines must run before any of them.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex
{
    /// <summary>
    /// A closure whose clause is fixed at construction by closureid; RelationConstructor makes one
    /// instance per clause.
    /// </summary>
    public class ClosureForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Runs the branch named by label. The label pairs handed to ifinternalfunction in
        /// DefineScope, RunQuery and ExpandBody are the cases here, together with this closure, env
        /// and globals, so each branch taken comes back into this switch. Throughout,
        /// x.cross(consFunc, rest) puts x in front of rest, and apply calls the function looked up
        /// in env with that list as its arguments.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_ = null;
            switch(label)
            {
            // Builds (VariableMarker (VarMarker NewName) (Arrow NewType)); case 733 builds the
            // identical form.
            case 735 :  result_=env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.VariableMarker).apply(env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.VarMarker).apply(env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.NewName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.Arrow).apply(env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.NewType).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null,globals); break;
            // This is the other outcome of DefineScope's StInherits test; it goes on to RunQuery,
            // which itself ends in case 733 or 734.
            case 736 :  result_=RunQuery( env, globals); break;
            case 733 :  result_=env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.VariableMarker).apply(env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.VarMarker).apply(env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.NewName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.Arrow).apply(env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.NewType).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null,globals); break;
            // This is like 733, but the type part is IdMarker applied to the result of running
            // AppendNames on NewType with an empty argument list.
            case 734 :  result_=env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.VariableMarker).apply(env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.VarMarker).apply(env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.NewName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.IdMarker).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.AppendNames,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.NewType)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null,globals); break;
            // This outcome of the rename test registers nothing more; DefineScope still registers
            // the original Name afterwards.
            case 731 :  result_=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE; break;
            // Registers the renamed NewName with NewType, in addition to the registration of Name
            // that DefineScope always makes.
            case 732 :  result_=env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.StAddNewVar).apply(env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.NewName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.NewType).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null,globals); break;
            // Cases 729 and 730 map the two outcomes of IsEqual(Name, NewName) to TRUE and FALSE,
            // so the next flatmap in DefineScope can branch on them again through 731/732.
            case 729 :  result_=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE; break;
            case 730 :  result_=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE; break;
            // This serves as NewType in DefineScope: ArrayMarker over TypeKeyword and SegmentFirst
            // of DimensionOpt. Unlike 725, it passes only what SegmentFirst gives, not the whole
            // segment.
            case 727 :  result_=env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.ArrayMarker).apply(env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.TypeKeyword).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.SegmentFirst).apply(env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.DimensionOpt).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null,globals); break;
            // Plain type, for the other outcome of the IsEmptySegment test in DefineScope.
            case 728 :  result_=env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.TypeKeyword); break;
            // ExpandBody's array form. cross with appendFunc splices every element of the
            // DimensionOpt segment into the argument list, so for a match of (int x 3 4) the call
            // receives int followed by 3 and 4.
            case 725 :  result_=env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.ArrayMarker).apply(env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.TypeKeyword).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.DimensionOpt).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null,globals); break;
            // Plain type, for the other outcome of the IsEmptySegment test in ExpandBody.
            case 726 :  result_=env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.TypeKeyword); break;
            }
            // A label matching no case returns null.
            return result_;
        }
        
        /// <summary>
        /// Succeeds only for a one-element list whose element is the language symbol (Csharp, or Vb7
        /// for the vb7 clause), either bare or as the expression of a typed expression. The result
        /// is the empty frame; anything else, including nil or a longer list, gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom language,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The empty frame is the success value: it binds nothing, because the caller only
            // needs to know the clause applies.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if (exp.car.equalp(language))
                {
                }
                else
                {
                    // Only one level of typed-expression wrapping is looked through.
                    if (exp.car.typedExpressionp() && exp.car.getExpression().equalp(language))
                    {
                    }
                    else
                    {  
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of both trans clauses, run in env extended with the match frame. It first defines
        /// NewType from TypeKeyword, wrapped by case 727 or 728 according to IsEmptySegment of
        /// DimensionOpt. It then defines NewName from RenameIfNeeded over (Name ExpressionName Name
        /// ZeroAtom). Each forceAllSolutions drives its step to completion, so the later statements
        /// and the ifmethod cases that look these names up find them defined. Both defines must
        /// therefore stay first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineScope(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Sexp)env.defineVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.NewType,env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.DimensionOpt).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals).flatmap(new ifinternalfunction(728,727,this, env, globals)))).forceAllSolutions();
            
            ((Sexp)env.defineVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.NewName,env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.RenameIfNeeded).apply(env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.Name).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.ExpressionName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.Name).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Sexp)pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.InteropConstants.ZeroAtom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null,globals))).forceAllSolutions();
            
            // Compares Name with the possibly renamed NewName. The chained flatmaps pass through
            // cases 729/730 and then 731/732, so StAddNewVar for NewName runs on one outcome and
            // the other just yields TRUE.
            env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.IsEqual).apply(env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.Name).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.NewName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null,globals).flatmap(new ifinternalfunction(730,729,this, env, globals)).flatmap(new ifinternalfunction(732,731,this, env, globals)).forceAllSolutions();
            
            // The original Name is registered with NewType whatever the rename test gave.
            env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.StAddNewVar).apply(env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.Name).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.NewType).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null,globals).forceAllSolutions();
            
            // Runs GetHandle on NewType with no arguments and passes its result, with
            // ComMsDllCallbackHandle, to StInherits. The outcome selects case 736 (RunQuery) or
            // 735 (the Arrow form). Only this last stream is returned; the earlier statements
            // matter solely through what they defined or registered.
            return env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.StInherits).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.GetHandle,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.NewType)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.ComMsDllCallbackHandle).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null,globals).flatmap(new ifinternalfunction(736,735,this, env, globals));
        }
        
        /// <summary>
        /// Reached from case 736 of DefineScope, so NewName and NewType are already defined when
        /// the chosen case reads them.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Builds a warning with PrintWarning from LogClassElementNotMap,
            // IdsClassUpperContextToken and CallbackClassName, then hands it as a one-element list
            // to AddPreStats on StatementsControl. The call is forced so it has run before the
            // declaration form below is built.
            Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.AddPreStats,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.StatementsControl)).apply(env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.PrintWarning).apply(env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.LogClassElementNotMap).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.IdsClassUpperContextToken).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Sexp)pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.InteropConstants.CallbackClassName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals).forceAllSolutions();
            
            // IsNativeMethod on CurrentMethod chooses case 734 (the IdMarker/AppendNames type) or
            // 733 (the Arrow type). Its stream is the result.
            return Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.IsNativeMethod,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.CurrentMethod)).flatmap(new ifinternalfunction(734,733,this, env, globals));
        }
        
        /// <summary>
        /// Body of closure 1, bound as GetExpType. It yields TypeKeyword alone (726) or ArrayMarker
        /// over TypeKeyword and the whole DimensionOpt segment (725), depending on IsEmptySegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.DimensionOpt).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals).flatmap(new ifinternalfunction(726,725,this, env, globals));
        }
        
        /// <summary>
        /// Body of closure 0, bound as PreProcess. It yields the empty list and defines nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Nothing(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        
        /// <summary>
        /// Selects the clause apply runs; RelationConstructor creates instances with 0 to 3.
        /// </summary>
        int closureid = 0;
        
        /// <summary>
        /// cid picks the clause. env goes to the base, and apply extends the closure's env field
        /// with each match frame.
        /// </summary>
        public ClosureForm(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base( env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// Dispatches on closureid. A failed match sets cframe to the empty stream, which is then
        /// resolved by the checks below. Ids other than 0–3 leave both values null, so the result
        /// depends only on exp.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_ = null;
            // Set to a match frame on success and to the empty stream on a failed match. It stays
            // null for ids outside 0–3.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
            switch(closureid)
            {
            case 2:
                // Matches (Csharp) or a typed Csharp; args such as (Csharp x) or nil fail the
                // one-element check.
                cframe = MatchSingleArg(args,pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.Csharp,env,globals);
                if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // The C# result is the whole DefineScope stream, run with the empty match
                    // frame adjoined.
                    result_ = DefineScope(env.adjoin( (Frame)cframe.getHead()), globals);
                }break;
            case 3:
                // The vb7 trans: the same declaration, its %variable given the bare %byval marker
                // after its head, the form the rules that build or match translated parameters
                // use (JLCA/Closures6/ExpansionClosure, JLCA/AwtEventHandling/RuleClosure2; the
                // maps in 003 build (%variable (%byval) (%var name) type) as well). A catch
                // clause's parameter comes as (vb7 catch) (the other-statements module's vb7
                // $catch sends (-> parameter 'catch)): a Catch variable takes no ByVal, so the
                // declaration is given as it is.
                bool inCatch = args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && args.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && args.cdr.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && args.cdr.car.equalp(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__puifs_tubufnfout_norrerex.StatementSymbols.CatchSymbol);
                // For (vb7 catch) only the first element is matched, so the trailing catch symbol
                // does not break the one-element check. (vb7) itself has a nil cdr, gives inCatch
                // false, and is matched unchanged.
                cframe = MatchSingleArg(inCatch ? new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(args.car, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : args,pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.Vb7,env,globals);
                if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Only the first solution of DefineScope is used. Its head is cast to Compound
                    // so that its cdr can be reused below.
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound variable = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)DefineScope(env.adjoin( (Frame)cframe.getHead()), globals).getHead();
                    // variable.cdr drops the form's head and keeps its arguments. A form (h a b)
                    // therefore yields a new VariableMarker call on (byvalResult a b), where
                    // byvalResult is ByvalMarker applied to no arguments.
                    if (inCatch) result_ = variable; else
                    result_ = env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.VariableMarker).apply(env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.ByvalMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, variable.cdr), null,globals);
                }break;
            case 1:
                // Cases 0 and 1 take no arguments; any non-empty args is a failed match.
                if (args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // The empty frame adds no bindings, so ExpandBody sees only what the closure's
                    // environment already holds.
                    result_=ExpandBody(env.adjoin((Frame)cframe.getHead()),globals);
                }
                else cframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                break;
            case 0:
                if (args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // Same as case 1, with Nothing as the body; the result is the empty list.
                    result_=Nothing(env.adjoin((Frame)cframe.getHead()),globals);
                }
                else cframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                break;
            }
            // Each else binds to the nearest if, so everything below runs only when cframe is the
            // empty stream. In that case, an exp that is the CallXOperator object gives the empty
            // stream, any other SymbolAtom is returned as the result, and any other exp, null
            // included, throws UnknownErrorException. A successful match, or an id outside 0–3
            // with cframe still null, skips all three and returns result_ as it stands.
            if (cframe==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                if (exp==pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.CallXOperator) result_=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) result_=exp; 
            else throw new UnknownErrorException(exp==null?"Out of the language":exp.ToString());
            return result_;
        }
    }
}
