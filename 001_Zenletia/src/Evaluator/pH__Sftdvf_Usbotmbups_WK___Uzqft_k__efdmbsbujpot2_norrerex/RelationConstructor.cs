/*
 * Defines a type constructor that matches a declaration list, binding its first element as
 * TypeKeyword, its second as Name and the rest as the DimensionOpt segment. ClosureForm's bodies
 * look up exactly these names. Create declares the VjParamDecl type and binds the given functor to
 * a new instance, whose constructor also binds VjParamDecl to it. execbody installs ClosureForm
 * instances 0 to 3 under PreProcess, GetExpType and Trans, running SetContextClassification before
 * the Trans bindings.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex
{
    public class RelationConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// declareType runs before the instance exists. After Create, both functor and VjParamDecl
        /// are bound to the same object, and the result is whatever defineVariable returns for
        /// functor.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Create(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.declareType(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.VjParamDecl);
            return env.defineVariable(functor, new pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.RelationConstructor(env, globals));
        }
        
        /// <summary>
        /// Ids 0 and 1 answer to empty argument lists: PreProcess yields nil, and GetExpType yields
        /// the plain or array type. Ids 2 and 3 answer to a Csharp or Vb7 language symbol.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.defineVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.PreProcess, new pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.ClosureForm(0, env, globals));
            
            env.defineVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.GetExpType, new pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.ClosureForm(1, env, globals));
            
            // Runs SetContextClassification on TypeKeyword with (TypeName) as its argument list.
            // It is forced so it has taken effect before the Trans clauses are defined.
            Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.SetContextClassification,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.TypeKeyword)).apply(env.lookupVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.TypeName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals).forceAllSolutions();
            // C# clause (ClosureForm 2).
            env.defineVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.Trans, new pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.ClosureForm(2, env, globals));
            // A second trans clause, for vb7 (ClosureForm 3).
            env.defineVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.Trans, new pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.ClosureForm(3, env, globals));
            
        }
        
        /// <summary>
        /// For example, (int x 3 4) binds TypeKeyword=int, Name=x and DimensionOpt to a segment
        /// over (3 4). (int x) leaves an empty segment. nil and (int) return the empty stream,
        /// because both the type and the name are required.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.TypeKeyword, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.Name, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Whatever follows the name, possibly nil, becomes the segment.
            return BuildSegmentFrame(exp, exp, cframe, env,globals);
        }
        
        /// <summary>
        /// Returns the frame itself as the single solution, the same success value MatchSingleArg
        /// uses.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The tail is wrapped in a SegmentAtom with nil as its second argument, which lets
            // ClosureForm splice it or test it with IsEmptySegment.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.DimensionOpt, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// The base receives ParamMarker and type is set to VjParamDecl. Because the constructor
        /// binds VjParamDecl in e, every instance, not only those made by Create, is registered
        /// there.
        /// </summary>
        public RelationConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,Zenletia.Kablok.Runtime.evaluator.Globals g) : base(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.ParamMarker)
        {
            this.env = e;
            this.globals = g;
            type = pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.VjParamDecl;
            e.defineVariable(pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog.VjParamDecl,this);
        }
    }
}
