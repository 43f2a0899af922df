/*
 * Matches s-expression patterns over a stream of frames: each method returns the empty stream on
 * failure and, on success, either the incoming frame or a stream of extended frames. Dispatch
 * methods test a functor head with WfeHelper.wfeFunctorCheckExpression and pass its argument list
 * on. FlatMap methods match the first argument and send the rest, with env and globals, to a
 * GenericInternalFunction that flatmap applies to each resulting frame. Two chains of left-nested
 * dot forms each end in an id form whose sole argument must equal AppletStrings.JavaPackage. The
 * extends form tries each split of its argument list, binding the prefix to S1, and leaves later
 * splits to a GenericPromise.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Dmbtt_Efdmbsbujpo_Gvodujpot_norrerex{
	using AppletStrings = Zenletia.Evaluator.ClassDeclarationFunctions.AppletStrings;
public partial class ChainAtom : ClosureAtom   {public Flowable MatchKeyword1 (Compound exp,Frame cframe,Environment env,Globals globals)   {if (((exp != Compound.nil) && (exp.cdr == Compound.nil)) && (exp.car.equalp(AppletStrings.AwtPackage)))       {return cframe;
      }       else       {return KStream.theEmptyStream;
}
      }
      /// <summary>
      /// A non-null check result is cast to Compound and its cdr, the argument list, goes to
      /// MatchKeyword2; any other head, or a non-form, yields the empty stream.
      /// </summary>
      public Flowable DispatchFormArgs1 (Sexp exp,Frame cframe,Environment env,Globals globals)   {if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolConstants.IdToken)) != null)       {return MatchKeyword2(((Compound)exp).cdr,cframe,env,globals);
      }       else       {return KStream.theEmptyStream;
}
      }
      /// <summary>
      /// Every MatchKeyword method passes only a one-element list whose car is equalp to its
      /// constant, returning cframe unchanged. For example, (JavaPackage) succeeds, while nil,
      /// (JavaPackage AwtPackage) with a non-nil cdr, or another atom yields the empty stream.
      /// </summary>
      public Flowable MatchKeyword2 (Compound exp,Frame cframe,Environment env,Globals globals)   {if (((exp != Compound.nil) && (exp.cdr == Compound.nil)) && (exp.car.equalp(AppletStrings.JavaPackage)))       {return cframe;
      }       else       {return KStream.theEmptyStream;
}
      }
      /// <summary>
      /// Entry of the first dot chain, which descends through first arguments: FlatMapFormArgs1,
      /// DispatchFormArgs3, FlatMapFormArgs2, DispatchFormArgs9, FlatMapFormArgs3, then the id form
      /// in DispatchFormArgs8.
      /// </summary>
      public Flowable DispatchFormArgs2 (Sexp exp,Frame cframe,Environment env,Globals globals)   {if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolConstants.DotToken)) != null)       {return FlatMapFormArgs1(((Compound)exp).cdr,cframe,env,globals);
      }       else       {return KStream.theEmptyStream;
}
      }
      /// <summary>
      /// Only the first argument is matched here. The tail, env and globals are captured in the
      /// internal function, which flatmap runs on every frame the first match produces. A dot form
      /// with no arguments fails.
      /// </summary>
      public Flowable FlatMapFormArgs1 (Compound exp,Frame cframe,Environment env,Globals globals)   {if (exp != Compound.nil)       {return DispatchFormArgs3(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,24,new Object[] {exp.cdr,env,globals}));
    }       else       {return KStream.theEmptyStream;
}
      }
      /// <summary>
      /// The one-element test against AdjustmentAdapterName, sharing the rule described at
      /// MatchKeyword2.
      /// </summary>
      public Flowable MatchKeyword3 (Compound exp,Frame cframe,Environment env,Globals globals)   {if (((exp != Compound.nil) && (exp.cdr == Compound.nil)) && (exp.car.equalp(AppletStrings.AdjustmentAdapterName)))       {return cframe;
      }       else       {return KStream.theEmptyStream;
}
      }
      public Flowable DispatchFormArgs3 (Sexp exp,Frame cframe,Environment env,Globals globals)   {if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolConstants.DotToken)) != null)       {return FlatMapFormArgs2(((Compound)exp).cdr,cframe,env,globals);
      }       else       {return KStream.theEmptyStream;
}
      }
      /// <summary>
      /// Second level of the first chain; its first argument must itself be a dot form, checked by
      /// DispatchFormArgs9.
      /// </summary>
      public Flowable FlatMapFormArgs2 (Compound exp,Frame cframe,Environment env,Globals globals)   {if (exp != Compound.nil)       {return DispatchFormArgs9(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,23,new Object[] {exp.cdr,env,globals}));
    }       else       {return KStream.theEmptyStream;
}
      }
      public Flowable MatchKeyword4 (Compound exp,Frame cframe,Environment env,Globals globals)   {if (((exp != Compound.nil) && (exp.cdr == Compound.nil)) && (exp.car.equalp(AppletStrings.EventKeyword)))       {return cframe;
      }       else       {return KStream.theEmptyStream;
}
      }
      public Flowable DispatchFormArgs9 (Sexp exp,Frame cframe,Environment env,Globals globals)   {if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolConstants.DotToken)) != null)       {return FlatMapFormArgs3(((Compound)exp).cdr,cframe,env,globals);
      }       else       {return KStream.theEmptyStream;
}
      }
      /// <summary>
      /// Third level; its first argument must be an id form, so the nesting bottoms out here.
      /// </summary>
      public Flowable FlatMapFormArgs3 (Compound exp,Frame cframe,Environment env,Globals globals)   {if (exp != Compound.nil)       {return DispatchFormArgs8(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,22,new Object[] {exp.cdr,env,globals}));
    }       else       {return KStream.theEmptyStream;
}
      }
      public Flowable MatchKeyword5 (Compound exp,Frame cframe,Environment env,Globals globals)   {if (((exp != Compound.nil) && (exp.cdr == Compound.nil)) && (exp.car.equalp(AppletStrings.AwtPackage)))       {return cframe;
      }       else       {return KStream.theEmptyStream;
}
      }
      /// <summary>
      /// Innermost test of the first chain, which passes only if the id form's single argument
      /// matches JavaPackage.
      /// </summary>
      public Flowable DispatchFormArgs8 (Sexp exp,Frame cframe,Environment env,Globals globals)   {if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolConstants.IdToken)) != null)       {return MatchKeyword6(((Compound)exp).cdr,cframe,env,globals);
      }       else       {return KStream.theEmptyStream;
}
      }
      public Flowable MatchKeyword6 (Compound exp,Frame cframe,Environment env,Globals globals)   {if (((exp != Compound.nil) && (exp.cdr == Compound.nil)) && (exp.car.equalp(AppletStrings.JavaPackage)))       {return cframe;
      }       else       {return KStream.theEmptyStream;
}
      }
      /// <summary>
      /// Entry of the second dot chain, built the same way: FlatMapFormArgs4, DispatchFormArgs5,
      /// FlatMapFormArgs5, DispatchFormArgs10, FlatMapFormArgs6, then the id form in
      /// DispatchFormArgs6.
      /// </summary>
      public Flowable DispatchFormArgs4 (Sexp exp,Frame cframe,Environment env,Globals globals)   {if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolConstants.DotToken)) != null)       {return FlatMapFormArgs4(((Compound)exp).cdr,cframe,env,globals);
      }       else       {return KStream.theEmptyStream;
}
      }
      public Flowable FlatMapFormArgs4 (Compound exp,Frame cframe,Environment env,Globals globals)   {if (exp != Compound.nil)       {return DispatchFormArgs5(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,21,new Object[] {exp.cdr,env,globals}));
    }       else       {return KStream.theEmptyStream;
}
      }
      /// <summary>
      /// Single-element test against ActionAdapterName; MatchKeyword7 and MatchKeyword8 apply the
      /// same rule to AwtPackage and EventKeyword.
      /// </summary>
      public Flowable MatchKeyword9 (Compound exp,Frame cframe,Environment env,Globals globals)   {if (((exp != Compound.nil) && (exp.cdr == Compound.nil)) && (exp.car.equalp(AppletStrings.ActionAdapterName)))       {return cframe;
      }       else       {return KStream.theEmptyStream;
}
      }
      public Flowable DispatchFormArgs5 (Sexp exp,Frame cframe,Environment env,Globals globals)   {if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolConstants.DotToken)) != null)       {return FlatMapFormArgs5(((Compound)exp).cdr,cframe,env,globals);
      }       else       {return KStream.theEmptyStream;
}
      }
      public Flowable FlatMapFormArgs5 (Compound exp,Frame cframe,Environment env,Globals globals)   {if (exp != Compound.nil)       {return DispatchFormArgs10(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,20,new Object[] {exp.cdr,env,globals}));
    }       else       {return KStream.theEmptyStream;
}
      }
      public Flowable MatchKeyword8 (Compound exp,Frame cframe,Environment env,Globals globals)   {if (((exp != Compound.nil) && (exp.cdr == Compound.nil)) && (exp.car.equalp(AppletStrings.EventKeyword)))       {return cframe;
      }       else       {return KStream.theEmptyStream;
}
      }
      public Flowable DispatchFormArgs10 (Sexp exp,Frame cframe,Environment env,Globals globals)   {if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolConstants.DotToken)) != null)       {return FlatMapFormArgs6(((Compound)exp).cdr,cframe,env,globals);
      }       else       {return KStream.theEmptyStream;
}
      }
      public Flowable FlatMapFormArgs6 (Compound exp,Frame cframe,Environment env,Globals globals)   {if (exp != Compound.nil)       {return DispatchFormArgs6(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,19,new Object[] {exp.cdr,env,globals}));
    }       else       {return KStream.theEmptyStream;
}
      }
      public Flowable MatchKeyword7 (Compound exp,Frame cframe,Environment env,Globals globals)   {if (((exp != Compound.nil) && (exp.cdr == Compound.nil)) && (exp.car.equalp(AppletStrings.AwtPackage)))       {return cframe;
      }       else       {return KStream.theEmptyStream;
}
      }
      /// <summary>
      /// Innermost test of the second chain, which ends at MatchKeyword10 and JavaPackage.
      /// </summary>
      public Flowable DispatchFormArgs6 (Sexp exp,Frame cframe,Environment env,Globals globals)   {if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolConstants.IdToken)) != null)       {return MatchKeyword10(((Compound)exp).cdr,cframe,env,globals);
      }       else       {return KStream.theEmptyStream;
}
      }
      public Flowable MatchKeyword10 (Compound exp,Frame cframe,Environment env,Globals globals)   {if (((exp != Compound.nil) && (exp.cdr == Compound.nil)) && (exp.car.equalp(AppletStrings.JavaPackage)))       {return cframe;
      }       else       {return KStream.theEmptyStream;
}
      }
      /// <summary>
      /// Only an ExtendsToken form is accepted, and its argument list is handed to the segment
      /// search.
      /// </summary>
      public Flowable DispatchFormArgs7 (Sexp exp,Frame cframe,Environment env,Globals globals)   {if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolConstants.ExtendsToken)) != null)       {return InterleaveSegmentEntry(((Compound)exp).cdr,cframe,env,globals);
      }       else       {return KStream.theEmptyStream;
}
      }
      /// <summary>
      /// The search starts with the segment start and the current tail both at the list head, so S1
      /// begins as an empty prefix.
      /// </summary>
      public Flowable InterleaveSegmentEntry (Compound exp,Frame cframe,Environment env,Globals globals)   {return InterleaveSegment(exp,exp,cframe,env,globals);
      }
      /// <summary>
      /// Tries each split point in turn and returns at the first split that yields a non-empty
      /// stream. For (a b c), the first attempt has S1 = () and matches from a; on failure it has
      /// S1 = (a) and matches from b, then S1 = (a b) and matches from c.
      /// </summary>
      public Flowable InterleaveSegment (Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)   {Frame ncframe=cframe;
Flowable vertices=null;
// The segment runs from iseg up to the current tail, so it covers the elements skipped so far.
SegmentAtom closureAtom=new SegmentAtom(iseg,exp);
// ncframe keeps the frame without S1. The promise resumes from that frame and can bind its own
// segment for the later splits it explores.
cframe=cframe.addBinding(new Binding(SymbolConstants.S1,closureAtom));
while (exp != Compound.nil)       {if ((vertices=FlatMapFormArgs7(exp,cframe,env,globals)) != KStream.theEmptyStream)       {return vertices.interleave(new GenericPromise(this,18,new Object[] {exp,iseg,ncframe,env,globals}));
        }exp=exp.cdr;
        // Moves the segment end to the new tail, so the next attempt sees a prefix one element
        // longer.
        closureAtom.setEnd(exp);
      }
      // The loop ends with exp at nil, and FlatMapFormArgs7 returns the empty stream for nil. When
      // no split succeeds, the result is therefore empty.
      return FlatMapFormArgs7(exp,cframe,env,globals);
      }
      /// <summary>
      /// Matches the element at the split point through InterleaveFormPromise, then lets the
      /// internal function continue with the remaining elements for each frame.
      /// </summary>
      public Flowable FlatMapFormArgs7 (Compound exp,Frame cframe,Environment env,Globals globals)   {if (exp != Compound.nil)       {return InterleaveFormPromise(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,17,new Object[] {exp.cdr,env,globals}));
    }       else       {return KStream.theEmptyStream;
}
      }
      /// <summary>
      /// The segment for S2 starts at the given list.
      /// </summary>
      public Flowable BindSegmentTail (Compound exp,Frame cframe,Environment env,Globals globals)   {return BindSegmentFrame(exp,exp,cframe,env,globals);
      }
      /// <summary>
      /// Binds S2 to everything from exp to the end of the list and returns the extended frame as a
      /// one-result stream. The assignment to cframe changes only the local parameter.
      /// </summary>
      public Flowable BindSegmentFrame (Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)   {return cframe=cframe.addBinding(new Binding(SymbolConstants.S2,new SegmentAtom(exp,Compound.nil)));
      }
      public Flowable InterleaveFormPromise (Sexp exp,Frame cframe,Environment env,Globals globals)   {Frame ncframe=cframe;
Flowable vertices=null;
// MatchNuForm supplies the first set of results for this element.
vertices=MatchNuForm(exp,cframe,env,globals);
// The promise holds the element and the original frame, so further alternatives are produced on
// demand and interleaved with these results rather than appended after them.
return vertices.interleave(new GenericPromise(this,16,new Object[] {exp,ncframe,env,globals}));
      }
      /// <summary>
      /// Returns MatchAlphaForm's stream for the same expression and frame, without filtering it.
      /// </summary>
      public Flowable EvaluateFormEntry (Sexp exp,Frame cframe,Environment env,Globals globals)   {return MatchAlphaForm(exp,cframe,env,globals);
      }
      /// <summary>
      /// Forwards unchanged to MatchBetaForm.
      /// </summary>
      public Flowable EvaluateFormPrimary (Sexp exp,Frame cframe,Environment env,Globals globals)   {return MatchBetaForm(exp,cframe,env,globals);
      }
      /// <summary>
      /// Forwards unchanged to MatchGammaForm.
      /// </summary>
      public Flowable EvaluateFormSecondary (Sexp exp,Frame cframe,Environment env,Globals globals)   {return MatchGammaForm(exp,cframe,env,globals);
  }
}
}
