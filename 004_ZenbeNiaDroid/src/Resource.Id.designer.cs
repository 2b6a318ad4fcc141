#pragma warning disable 1591

namespace ZenbeNia.Droid {
	
	
	/// <summary>Auto generated class.</summary>
	public partial class Resource {
		
		public partial class Id {
			
			// aapt resource value: 2131230735
			public const int accelerate = 2131230735;
			
			// aapt resource value: 2131230736
			public const int accept = 2131230736;
			
			// aapt resource value: 2131230737
			public const int accessibility_action_clickable_span = 2131230737;
			
			// aapt resource value: 2131230738
			public const int accessibility_custom_action_0 = 2131230738;
			
			// aapt resource value: 2131230739
			public const int accessibility_custom_action_1 = 2131230739;
			
			// aapt resource value: 2131230740
			public const int accessibility_custom_action_10 = 2131230740;
			
			// aapt resource value: 2131230741
			public const int accessibility_custom_action_11 = 2131230741;
			
			// aapt resource value: 2131230742
			public const int accessibility_custom_action_12 = 2131230742;
			
			// aapt resource value: 2131230743
			public const int accessibility_custom_action_13 = 2131230743;
			
			// aapt resource value: 2131230744
			public const int accessibility_custom_action_14 = 2131230744;
			
			// aapt resource value: 2131230745
			public const int accessibility_custom_action_15 = 2131230745;
			
			// aapt resource value: 2131230746
			public const int accessibility_custom_action_16 = 2131230746;
			
			// aapt resource value: 2131230747
			public const int accessibility_custom_action_17 = 2131230747;
			
			// aapt resource value: 2131230748
			public const int accessibility_custom_action_18 = 2131230748;
			
			// aapt resource value: 2131230749
			public const int accessibility_custom_action_19 = 2131230749;
			
			// aapt resource value: 2131230750
			public const int accessibility_custom_action_2 = 2131230750;
			
			// aapt resource value: 2131230751
			public const int accessibility_custom_action_20 = 2131230751;
			
			// aapt resource value: 2131230752
			public const int accessibility_custom_action_21 = 2131230752;
			
			// aapt resource value: 2131230753
			public const int accessibility_custom_action_22 = 2131230753;
			
			// aapt resource value: 2131230754
			public const int accessibility_custom_action_23 = 2131230754;
			
			// aapt resource value: 2131230755
			public const int accessibility_custom_action_24 = 2131230755;
			
			// aapt resource value: 2131230756
			public const int accessibility_custom_action_25 = 2131230756;
			
			// aapt resource value: 2131230757
			public const int accessibility_custom_action_26 = 2131230757;
			
			// aapt resource value: 2131230758
			public const int accessibility_custom_action_27 = 2131230758;
			
			// aapt resource value: 2131230759
			public const int accessibility_custom_action_28 = 2131230759;
			
			// aapt resource value: 2131230760
			public const int accessibility_custom_action_29 = 2131230760;
			
			// aapt resource value: 2131230761
			public const int accessibility_custom_action_3 = 2131230761;
			
			// aapt resource value: 2131230762
			public const int accessibility_custom_action_30 = 2131230762;
			
			// aapt resource value: 2131230763
			public const int accessibility_custom_action_31 = 2131230763;
			
			// aapt resource value: 2131230764
			public const int accessibility_custom_action_4 = 2131230764;
			
			// aapt resource value: 2131230765
			public const int accessibility_custom_action_5 = 2131230765;
			
			// aapt resource value: 2131230766
			public const int accessibility_custom_action_6 = 2131230766;
			
			// aapt resource value: 2131230767
			public const int accessibility_custom_action_7 = 2131230767;
			
			// aapt resource value: 2131230768
			public const int accessibility_custom_action_8 = 2131230768;
			
			// aapt resource value: 2131230769
			public const int accessibility_custom_action_9 = 2131230769;
			
			// aapt resource value: 2131230770
			public const int actionButtonsContainer = 2131230770;
			
			// aapt resource value: 2131230771
			public const int actionDown = 2131230771;
			
			// aapt resource value: 2131230772
			public const int actionDownUp = 2131230772;
			
			// aapt resource value: 2131230792
			public const int actions = 2131230792;
			
			// aapt resource value: 2131230773
			public const int actionUp = 2131230773;
			
			// aapt resource value: 2131230774
			public const int action_bar = 2131230774;
			
			// aapt resource value: 2131230775
			public const int action_bar_activity_content = 2131230775;
			
			// aapt resource value: 2131230776
			public const int action_bar_container = 2131230776;
			
			// aapt resource value: 2131230777
			public const int action_bar_root = 2131230777;
			
			// aapt resource value: 2131230778
			public const int action_bar_spinner = 2131230778;
			
			// aapt resource value: 2131230779
			public const int action_bar_subtitle = 2131230779;
			
			// aapt resource value: 2131230780
			public const int action_bar_title = 2131230780;
			
			// aapt resource value: 2131230781
			public const int action_container = 2131230781;
			
			// aapt resource value: 2131230782
			public const int action_context_bar = 2131230782;
			
			// aapt resource value: 2131230783
			public const int action_divider = 2131230783;
			
			// aapt resource value: 2131230784
			public const int action_image = 2131230784;
			
			// aapt resource value: 2131230785
			public const int action_menu_divider = 2131230785;
			
			// aapt resource value: 2131230786
			public const int action_menu_presenter = 2131230786;
			
			// aapt resource value: 2131230787
			public const int action_mode_bar = 2131230787;
			
			// aapt resource value: 2131230788
			public const int action_mode_bar_stub = 2131230788;
			
			// aapt resource value: 2131230789
			public const int action_mode_close_button = 2131230789;
			
			// aapt resource value: 2131230790
			public const int action_search = 2131230790;
			
			// aapt resource value: 2131230791
			public const int action_text = 2131230791;
			
			// aapt resource value: 2131230793
			public const int activity_chooser_view_content = 2131230793;
			
			// aapt resource value: 2131230794
			public const int add = 2131230794;
			
			// aapt resource value: 2131230795
			public const int addTempTable = 2131230795;
			
			// aapt resource value: 2131230796
			public const int alertTitle = 2131230796;
			
			// aapt resource value: 2131230797
			public const int aligned = 2131230797;
			
			// aapt resource value: 2131230798
			public const int all = 2131230798;
			
			// aapt resource value: 2131230799
			public const int allStates = 2131230799;
			
			// aapt resource value: 2131230720
			public const int ALT = 2131230720;
			
			// aapt resource value: 2131230800
			public const int always = 2131230800;
			
			// aapt resource value: 2131230801
			public const int amount = 2131230801;
			
			// aapt resource value: 2131230802
			public const int amountCalculate = 2131230802;
			
			// aapt resource value: 2131230803
			public const int amountRefunded = 2131230803;
			
			// aapt resource value: 2131230804
			public const int amountRefundedLabel = 2131230804;
			
			// aapt resource value: 2131230805
			public const int animateToEnd = 2131230805;
			
			// aapt resource value: 2131230806
			public const int animateToStart = 2131230806;
			
			// aapt resource value: 2131230808
			public const int anticipate = 2131230808;
			
			// aapt resource value: 2131230807
			public const int antiClockwise = 2131230807;
			
			// aapt resource value: 2131230809
			public const int appointmentCard = 2131230809;
			
			// aapt resource value: 2131230810
			public const int appointmentItems = 2131230810;
			
			// aapt resource value: 2131230811
			public const int appointmentLength = 2131230811;
			
			// aapt resource value: 2131230812
			public const int appointmentNotes = 2131230812;
			
			// aapt resource value: 2131230813
			public const int appointmentNotesContainer = 2131230813;
			
			// aapt resource value: 2131230814
			public const int appointmentStart = 2131230814;
			
			// aapt resource value: 2131230815
			public const int arc = 2131230815;
			
			// aapt resource value: 2131230816
			public const int asConfigured = 2131230816;
			
			// aapt resource value: 2131230817
			public const int async = 2131230817;
			
			// aapt resource value: 2131230818
			public const int auto = 2131230818;
			
			// aapt resource value: 2131230819
			public const int autoComplete = 2131230819;
			
			// aapt resource value: 2131230820
			public const int autoCompleteToEnd = 2131230820;
			
			// aapt resource value: 2131230821
			public const int autoCompleteToStart = 2131230821;
			
			// aapt resource value: 2131230822
			public const int barrier = 2131230822;
			
			// aapt resource value: 2131230823
			public const int baseline = 2131230823;
			
			// aapt resource value: 2131230825
			public const int beginning = 2131230825;
			
			// aapt resource value: 2131230824
			public const int beginOnFirstDraw = 2131230824;
			
			// aapt resource value: 2131230826
			public const int bestChoice = 2131230826;
			
			// aapt resource value: 2131230827
			public const int blocking = 2131230827;
			
			// aapt resource value: 2131230828
			public const int bottom = 2131230828;
			
			// aapt resource value: 2131230829
			public const int bottomSheeetButtonContainerTitle = 2131230829;
			
			// aapt resource value: 2131230831
			public const int bottomSheetButtonsContainer = 2131230831;
			
			// aapt resource value: 2131230830
			public const int bottomSheetButtonText = 2131230830;
			
			// aapt resource value: 2131230832
			public const int bottomSheetClose = 2131230832;
			
			// aapt resource value: 2131230833
			public const int bottomSheetCloseText = 2131230833;
			
			// aapt resource value: 2131230834
			public const int bottomSheetIconButton = 2131230834;
			
			// aapt resource value: 2131230835
			public const int bottomSheetTitle = 2131230835;
			
			// aapt resource value: 2131230721
			public const int BOTTOM_END = 2131230721;
			
			// aapt resource value: 2131230722
			public const int BOTTOM_START = 2131230722;
			
			// aapt resource value: 2131230836
			public const int bounce = 2131230836;
			
			// aapt resource value: 2131230837
			public const int bounceBoth = 2131230837;
			
			// aapt resource value: 2131230838
			public const int bounceEnd = 2131230838;
			
			// aapt resource value: 2131230839
			public const int bounceStart = 2131230839;
			
			// aapt resource value: 2131230840
			public const int browserWebView = 2131230840;
			
			// aapt resource value: 2131230841
			public const int browser_actions_header_text = 2131230841;
			
			// aapt resource value: 2131230844
			public const int browser_actions_menu_items = 2131230844;
			
			// aapt resource value: 2131230842
			public const int browser_actions_menu_item_icon = 2131230842;
			
			// aapt resource value: 2131230843
			public const int browser_actions_menu_item_text = 2131230843;
			
			// aapt resource value: 2131230845
			public const int browser_actions_menu_view = 2131230845;
			
			// aapt resource value: 2131230846
			public const int btn0 = 2131230846;
			
			// aapt resource value: 2131230847
			public const int btn1 = 2131230847;
			
			// aapt resource value: 2131230848
			public const int btn2 = 2131230848;
			
			// aapt resource value: 2131230849
			public const int btn3 = 2131230849;
			
			// aapt resource value: 2131230850
			public const int btn4 = 2131230850;
			
			// aapt resource value: 2131230851
			public const int btn5 = 2131230851;
			
			// aapt resource value: 2131230852
			public const int btn6 = 2131230852;
			
			// aapt resource value: 2131230853
			public const int btn7 = 2131230853;
			
			// aapt resource value: 2131230854
			public const int btn8 = 2131230854;
			
			// aapt resource value: 2131230855
			public const int btn9 = 2131230855;
			
			// aapt resource value: 2131230856
			public const int btnBack = 2131230856;
			
			// aapt resource value: 2131230857
			public const int btnCallAttendant = 2131230857;
			
			// aapt resource value: 2131230858
			public const int btnClear = 2131230858;
			
			// aapt resource value: 2131230859
			public const int btnClearCart = 2131230859;
			
			// aapt resource value: 2131230860
			public const int btnPay = 2131230860;
			
			// aapt resource value: 2131230861
			public const int btnPayCash = 2131230861;
			
			// aapt resource value: 2131230862
			public const int btnVolume = 2131230862;
			
			// aapt resource value: 2131230863
			public const int businessDescription = 2131230863;
			
			// aapt resource value: 2131230864
			public const int businessLogo = 2131230864;
			
			// aapt resource value: 2131230865
			public const int businessName = 2131230865;
			
			// aapt resource value: 2131230866
			public const int businessStore = 2131230866;
			
			// aapt resource value: 2131230867
			public const int busyIndicator = 2131230867;
			
			// aapt resource value: 2131230868
			public const int busyIndicatorSignIn = 2131230868;
			
			// aapt resource value: 2131230869
			public const int busyMesasgeRoot = 2131230869;
			
			// aapt resource value: 2131230870
			public const int busyMesasgeTitle = 2131230870;
			
			// aapt resource value: 2131230871
			public const int buttonIcon = 2131230871;
			
			// aapt resource value: 2131230872
			public const int buttonPanel = 2131230872;
			
			// aapt resource value: 2131230873
			public const int buttonText = 2131230873;
			
			// aapt resource value: 2131230874
			public const int cache_measures = 2131230874;
			
			// aapt resource value: 2131230875
			public const int callMeasure = 2131230875;
			
			// aapt resource value: 2131230876
			public const int cancel = 2131230876;
			
			// aapt resource value: 2131230877
			public const int cancel_button = 2131230877;
			
			// aapt resource value: 2131230878
			public const int card = 2131230878;
			
			// aapt resource value: 2131230879
			public const int cardActivationAction = 2131230879;
			
			// aapt resource value: 2131230880
			public const int cardActivationBusy = 2131230880;
			
			// aapt resource value: 2131230881
			public const int cardActivationCancel = 2131230881;
			
			// aapt resource value: 2131230882
			public const int cardActivationSecondaryAction = 2131230882;
			
			// aapt resource value: 2131230883
			public const int cardActivationTitle = 2131230883;
			
			// aapt resource value: 2131230884
			public const int cardItemsContainer = 2131230884;
			
			// aapt resource value: 2131230885
			public const int carryVelocity = 2131230885;
			
			// aapt resource value: 2131230886
			public const int cashButtonsContaner = 2131230886;
			
			// aapt resource value: 2131230887
			public const int cashButtonsLabel = 2131230887;
			
			// aapt resource value: 2131230888
			public const int cashButtonsScroller = 2131230888;
			
			// aapt resource value: 2131230889
			public const int cashDrawer = 2131230889;
			
			// aapt resource value: 2131230890
			public const int cashDrawerActual = 2131230890;
			
			// aapt resource value: 2131230891
			public const int cashDrawerActualCalculate = 2131230891;
			
			// aapt resource value: 2131230892
			public const int cashDrawerCashDeposits = 2131230892;
			
			// aapt resource value: 2131230893
			public const int cashDrawerCashDepositsContainer = 2131230893;
			
			// aapt resource value: 2131230894
			public const int cashDrawerCashSales = 2131230894;
			
			// aapt resource value: 2131230895
			public const int cashDrawerCashSalesContainer = 2131230895;
			
			// aapt resource value: 2131230896
			public const int cashDrawerCashWithdrawals = 2131230896;
			
			// aapt resource value: 2131230897
			public const int cashDrawerCashWithdrawalsContainer = 2131230897;
			
			// aapt resource value: 2131230898
			public const int cashDrawerEftposCashOut = 2131230898;
			
			// aapt resource value: 2131230899
			public const int cashDrawerEftposCashOutContainer = 2131230899;
			
			// aapt resource value: 2131230900
			public const int cashDrawerEftposIntake = 2131230900;
			
			// aapt resource value: 2131230901
			public const int cashDrawerEftposIntakeContainer = 2131230901;
			
			// aapt resource value: 2131230902
			public const int cashDrawerEftposSales = 2131230902;
			
			// aapt resource value: 2131230903
			public const int cashDrawerEftposSalesContainer = 2131230903;
			
			// aapt resource value: 2131230904
			public const int cashDrawerExpectedCash = 2131230904;
			
			// aapt resource value: 2131230905
			public const int cashDrawerExpectedCashContainer = 2131230905;
			
			// aapt resource value: 2131230906
			public const int cashDrawerRefunds = 2131230906;
			
			// aapt resource value: 2131230907
			public const int cashDrawerSettlement = 2131230907;
			
			// aapt resource value: 2131230908
			public const int cashDrawerStarting = 2131230908;
			
			// aapt resource value: 2131230909
			public const int cashDrawerStartingContainer = 2131230909;
			
			// aapt resource value: 2131230910
			public const int cashDrawerTotal = 2131230910;
			
			// aapt resource value: 2131230911
			public const int cashDrawerTotalContainer = 2131230911;
			
			// aapt resource value: 2131230912
			public const int cashDrawerTotalLessRefunds = 2131230912;
			
			// aapt resource value: 2131230913
			public const int cashDrawerTotalLessRefundsContainer = 2131230913;
			
			// aapt resource value: 2131230914
			public const int cashInOutAmount = 2131230914;
			
			// aapt resource value: 2131230915
			public const int cashInOutMethod = 2131230915;
			
			// aapt resource value: 2131230916
			public const int cashInOutNotes = 2131230916;
			
			// aapt resource value: 2131230917
			public const int cashOut = 2131230917;
			
			// aapt resource value: 2131230918
			public const int cashOutLabel = 2131230918;
			
			// aapt resource value: 2131230919
			public const int cashOutLayout = 2131230919;
			
			// aapt resource value: 2131230920
			public const int cashOutScroller = 2131230920;
			
			// aapt resource value: 2131230921
			public const int cashOutText = 2131230921;
			
			// aapt resource value: 2131230922
			public const int center = 2131230922;
			
			// aapt resource value: 2131230923
			public const int centerCrop = 2131230923;
			
			// aapt resource value: 2131230924
			public const int centerInside = 2131230924;
			
			// aapt resource value: 2131230925
			public const int center_horizontal = 2131230925;
			
			// aapt resource value: 2131230926
			public const int center_vertical = 2131230926;
			
			// aapt resource value: 2131230927
			public const int centrapayBarcode = 2131230927;
			
			// aapt resource value: 2131230928
			public const int chain = 2131230928;
			
			// aapt resource value: 2131230929
			public const int chain2 = 2131230929;
			
			// aapt resource value: 2131230930
			public const int chains = 2131230930;
			
			// aapt resource value: 2131230931
			public const int change = 2131230931;
			
			// aapt resource value: 2131230932
			public const int changeLabel = 2131230932;
			
			// aapt resource value: 2131230933
			public const int checkbox = 2131230933;
			
			// aapt resource value: 2131230934
			public const int @checked = 2131230934;
			
			// aapt resource value: 2131230935
			public const int chronometer = 2131230935;
			
			// aapt resource value: 2131230936
			public const int circle_center = 2131230936;
			
			// aapt resource value: 2131230937
			public const int clear_text = 2131230937;
			
			// aapt resource value: 2131230938
			public const int clip_horizontal = 2131230938;
			
			// aapt resource value: 2131230939
			public const int clip_vertical = 2131230939;
			
			// aapt resource value: 2131230940
			public const int clockwise = 2131230940;
			
			// aapt resource value: 2131230941
			public const int closest = 2131230941;
			
			// aapt resource value: 2131230942
			public const int collapseActionView = 2131230942;
			
			// aapt resource value: 2131230943
			public const int completeSale = 2131230943;
			
			// aapt resource value: 2131230944
			public const int compress = 2131230944;
			
			// aapt resource value: 2131230945
			public const int confirm_button = 2131230945;
			
			// aapt resource value: 2131230946
			public const int constraint = 2131230946;
			
			// aapt resource value: 2131230947
			public const int container = 2131230947;
			
			// aapt resource value: 2131230948
			public const int content = 2131230948;
			
			// aapt resource value: 2131230949
			public const int contentFrame = 2131230949;
			
			// aapt resource value: 2131230950
			public const int contentPanel = 2131230950;
			
			// aapt resource value: 2131230951
			public const int contentScroller = 2131230951;
			
			// aapt resource value: 2131230952
			public const int contiguous = 2131230952;
			
			// aapt resource value: 2131230953
			public const int continueSale = 2131230953;
			
			// aapt resource value: 2131230954
			public const int continuousVelocity = 2131230954;
			
			// aapt resource value: 2131230955
			public const int coordinator = 2131230955;
			
			// aapt resource value: 2131230956
			public const int cos = 2131230956;
			
			// aapt resource value: 2131230957
			public const int counterclockwise = 2131230957;
			
			// aapt resource value: 2131230958
			public const int cradle = 2131230958;
			
			// aapt resource value: 2131230959
			public const int crudAccept = 2131230959;
			
			// aapt resource value: 2131230960
			public const int crudButton = 2131230960;
			
			// aapt resource value: 2131230961
			public const int crudCheckbox = 2131230961;
			
			// aapt resource value: 2131230962
			public const int crudControlCard = 2131230962;
			
			// aapt resource value: 2131230963
			public const int crudIcon = 2131230963;
			
			// aapt resource value: 2131230964
			public const int crudLabel = 2131230964;
			
			// aapt resource value: 2131230965
			public const int crudLabel2 = 2131230965;
			
			// aapt resource value: 2131230966
			public const int crudSlider = 2131230966;
			
			// aapt resource value: 2131230967
			public const int crudSort = 2131230967;
			
			// aapt resource value: 2131230968
			public const int crudSpinner = 2131230968;
			
			// aapt resource value: 2131230969
			public const int crudTabs = 2131230969;
			
			// aapt resource value: 2131230970
			public const int crudText = 2131230970;
			
			// aapt resource value: 2131230971
			public const int crudTextBlock = 2131230971;
			
			// aapt resource value: 2131230972
			public const int crudViewPager = 2131230972;
			
			// aapt resource value: 2131230973
			public const int crudWebView = 2131230973;
			
			// aapt resource value: 2131230723
			public const int CTRL = 2131230723;
			
			// aapt resource value: 2131230974
			public const int currentState = 2131230974;
			
			// aapt resource value: 2131230975
			public const int custom = 2131230975;
			
			// aapt resource value: 2131230976
			public const int customPanel = 2131230976;
			
			// aapt resource value: 2131230977
			public const int customerAdd = 2131230977;
			
			// aapt resource value: 2131230978
			public const int customerCard = 2131230978;
			
			// aapt resource value: 2131230979
			public const int customerDisplay = 2131230979;
			
			// aapt resource value: 2131230980
			public const int customerDisplayItems = 2131230980;
			
			// aapt resource value: 2131230981
			public const int customerDisplayList = 2131230981;
			
			// aapt resource value: 2131230982
			public const int customerDisplayName = 2131230982;
			
			// aapt resource value: 2131230983
			public const int customerDisplayOptions = 2131230983;
			
			// aapt resource value: 2131230984
			public const int customerDisplayQuantity = 2131230984;
			
			// aapt resource value: 2131230985
			public const int customerDisplayTotal = 2131230985;
			
			// aapt resource value: 2131230986
			public const int customerDisplayTotalPaid = 2131230986;
			
			// aapt resource value: 2131230987
			public const int customerDisplayTotalWithoutDiscount = 2131230987;
			
			// aapt resource value: 2131230988
			public const int customerEdit = 2131230988;
			
			// aapt resource value: 2131230989
			public const int customerInfoEdit = 2131230989;
			
			// aapt resource value: 2131230990
			public const int customerInfoRecall = 2131230990;
			
			// aapt resource value: 2131230991
			public const int customerInfoRecreate = 2131230991;
			
			// aapt resource value: 2131230992
			public const int customerItemCompany = 2131230992;
			
			// aapt resource value: 2131230993
			public const int customerItemInfo = 2131230993;
			
			// aapt resource value: 2131230994
			public const int customerItemName = 2131230994;
			
			// aapt resource value: 2131230995
			public const int customerMembership = 2131230995;
			
			// aapt resource value: 2131230996
			public const int customersAdd = 2131230996;
			
			// aapt resource value: 2131230997
			public const int customersFilter = 2131230997;
			
			// aapt resource value: 2131230998
			public const int customersList = 2131230998;
			
			// aapt resource value: 2131230999
			public const int cut = 2131230999;
			
			// aapt resource value: 2131231000
			public const int dashboardWebView = 2131231000;
			
			// aapt resource value: 2131231001
			public const int date_picker_actions = 2131231001;
			
			// aapt resource value: 2131231002
			public const int decelerate = 2131231002;
			
			// aapt resource value: 2131231003
			public const int decelerateAndComplete = 2131231003;
			
			// aapt resource value: 2131231004
			public const int decor_content_parent = 2131231004;
			
			// aapt resource value: 2131231005
			public const int default_activity_button = 2131231005;
			
			// aapt resource value: 2131231006
			public const int deltaRelative = 2131231006;
			
			// aapt resource value: 2131231007
			public const int dependency_ordering = 2131231007;
			
			// aapt resource value: 2131231008
			public const int design_bottom_sheet = 2131231008;
			
			// aapt resource value: 2131231009
			public const int design_menu_item_action_area = 2131231009;
			
			// aapt resource value: 2131231010
			public const int design_menu_item_action_area_stub = 2131231010;
			
			// aapt resource value: 2131231011
			public const int design_menu_item_text = 2131231011;
			
			// aapt resource value: 2131231012
			public const int design_navigation_view = 2131231012;
			
			// aapt resource value: 2131231013
			public const int dialogAppBar = 2131231013;
			
			// aapt resource value: 2131231014
			public const int dialogListView = 2131231014;
			
			// aapt resource value: 2131231015
			public const int dialogProgressBar = 2131231015;
			
			// aapt resource value: 2131231016
			public const int dialogToolbar = 2131231016;
			
			// aapt resource value: 2131231017
			public const int dialogToolbarLayout = 2131231017;
			
			// aapt resource value: 2131231018
			public const int dialog_button = 2131231018;
			
			// aapt resource value: 2131231019
			public const int dimensions = 2131231019;
			
			// aapt resource value: 2131231020
			public const int diningChoice = 2131231020;
			
			// aapt resource value: 2131231021
			public const int direct = 2131231021;
			
			// aapt resource value: 2131231022
			public const int disableHome = 2131231022;
			
			// aapt resource value: 2131231023
			public const int disableIntraAutoTransition = 2131231023;
			
			// aapt resource value: 2131231024
			public const int disablePostScroll = 2131231024;
			
			// aapt resource value: 2131231025
			public const int disableScroll = 2131231025;
			
			// aapt resource value: 2131231026
			public const int discount = 2131231026;
			
			// aapt resource value: 2131231027
			public const int discountAmount = 2131231027;
			
			// aapt resource value: 2131231028
			public const int discountRemove = 2131231028;
			
			// aapt resource value: 2131231029
			public const int discountSurchage = 2131231029;

            // aapt resource value: 2131231047
            public const int ecommerce = 2131231047;

            // aapt resource value: 2131231048
            public const int ecommerceCustomerDetails = 2131231048;

            // aapt resource value: 2131231049
            public const int ecommerceItemPaid = 2131231049;

            // aapt resource value: 2131231050
            public const int ecommerceItemUnpaid = 2131231050;

            // aapt resource value: 2131231051
            public const int ecommerceMessage = 2131231051;

            // aapt resource value: 2131231052
            public const int ecommerceMessageContainer = 2131231052;

            // aapt resource value: 2131231053
            public const int ecommercePickupDelivery = 2131231053;

            // aapt resource value: 2131231054
            public const int ecommerceTableIcon = 2131231054;

            // aapt resource value: 2131231055
            public const int ecommerceTableName = 2131231055;

            // aapt resource value: 2131231030
            public const int discountType = 2131231030;
			
			// aapt resource value: 2131231031
			public const int disjoint = 2131231031;
			
			// aapt resource value: 2131231032
			public const int dragAnticlockwise = 2131231032;
			
			// aapt resource value: 2131231033
			public const int dragClockwise = 2131231033;
			
			// aapt resource value: 2131231034
			public const int dragDown = 2131231034;
			
			// aapt resource value: 2131231035
			public const int dragEnd = 2131231035;
			
			// aapt resource value: 2131231036
			public const int dragLeft = 2131231036;
			
			// aapt resource value: 2131231037
			public const int dragRight = 2131231037;
			
			// aapt resource value: 2131231038
			public const int dragStart = 2131231038;
			
			// aapt resource value: 2131231039
			public const int dragUp = 2131231039;
			
			// aapt resource value: 2131231040
			public const int drawer_layout = 2131231040;
			
			// aapt resource value: 2131231041
			public const int dropdown_menu = 2131231041;
			
			// aapt resource value: 2131231042
			public const int dynamicCrudRoot = 2131231042;
			
			// aapt resource value: 2131230724
			public const int DynamicTabbedFooterButton = 2131230724;
			
			// aapt resource value: 2131231043
			public const int easeIn = 2131231043;
			
			// aapt resource value: 2131231044
			public const int easeInOut = 2131231044;
			
			// aapt resource value: 2131231045
			public const int easeOut = 2131231045;
			
			// aapt resource value: 2131231046
			public const int east = 2131231046;
			
			// aapt resource value: 2131231056
			public const int edge = 2131231056;
			
			// aapt resource value: 2131231057
			public const int edit_query = 2131231057;
			
			// aapt resource value: 2131231058
			public const int edit_text_id = 2131231058;
			
			// aapt resource value: 2131231059
			public const int eftposButton = 2131231059;
			
			// aapt resource value: 2131231060
			public const int eftposButton1 = 2131231060;
			
			// aapt resource value: 2131231061
			public const int eftposButton2 = 2131231061;
			
			// aapt resource value: 2131231062
			public const int eftposButton3 = 2131231062;
			
			// aapt resource value: 2131231063
			public const int eftposButtonContainer = 2131231063;
			
			// aapt resource value: 2131231064
			public const int eftposIcon = 2131231064;
			
			// aapt resource value: 2131231065
			public const int eftposImage = 2131231065;
			
			// aapt resource value: 2131231066
			public const int eftposSpinner = 2131231066;
			
			// aapt resource value: 2131231067
			public const int eftposSubTitle = 2131231067;
			
			// aapt resource value: 2131231068
			public const int eftposTitle = 2131231068;
			
			// aapt resource value: 2131231069
			public const int elastic = 2131231069;
			
			// aapt resource value: 2131231070
			public const int emailReceipt = 2131231070;
			
			// aapt resource value: 2131231071
			public const int emailReceiptEnable = 2131231071;
			
			// aapt resource value: 2131231072
			public const int embed = 2131231072;
			
			// aapt resource value: 2131231073
			public const int emptyPlaceholderContainer = 2131231073;
			
			// aapt resource value: 2131231074
			public const int end = 2131231074;
			
			// aapt resource value: 2131231075
			public const int endToStart = 2131231075;
			
			// aapt resource value: 2131231076
			public const int enterAlways = 2131231076;
			
			// aapt resource value: 2131231077
			public const int enterAlwaysCollapsed = 2131231077;
			
			// aapt resource value: 2131231078
			public const int exit = 2131231078;
			
			// aapt resource value: 2131231079
			public const int exitUntilCollapsed = 2131231079;
			
			// aapt resource value: 2131231081
			public const int expanded_menu = 2131231081;
			
			// aapt resource value: 2131231080
			public const int expand_activities_button = 2131231080;
			
			// aapt resource value: 2131231082
			public const int fade = 2131231082;
			
			// aapt resource value: 2131231083
			public const int fill = 2131231083;
			
			// aapt resource value: 2131231086
			public const int filled = 2131231086;
			
			// aapt resource value: 2131231084
			public const int fill_horizontal = 2131231084;
			
			// aapt resource value: 2131231085
			public const int fill_vertical = 2131231085;
			
			// aapt resource value: 2131231087
			public const int finishDateTimePicker = 2131231087;
			
			// aapt resource value: 2131231088
			public const int fitCenter = 2131231088;
			
			// aapt resource value: 2131231089
			public const int fitEnd = 2131231089;
			
			// aapt resource value: 2131231090
			public const int fitStart = 2131231090;
			
			// aapt resource value: 2131231091
			public const int fitToContents = 2131231091;
			
			// aapt resource value: 2131231092
			public const int fitXY = 2131231092;
			
			// aapt resource value: 2131231093
			public const int @fixed = 2131231093;
			
			// aapt resource value: 2131231094
			public const int flashOff = 2131231094;
			
			// aapt resource value: 2131231095
			public const int flashOn = 2131231095;
			
			// aapt resource value: 2131231096
			public const int flip = 2131231096;
			
			// aapt resource value: 2131231097
			public const int floating = 2131231097;
			
			// aapt resource value: 2131231098
			public const int footerButton = 2131231098;
			
			// aapt resource value: 2131231099
			public const int footer_frame = 2131231099;
			
			// aapt resource value: 2131231102
			public const int forever = 2131231102;
			
			// aapt resource value: 2131231103
			public const int forgetStore = 2131231103;
			
			// aapt resource value: 2131231100
			public const int forPaymentOf = 2131231100;
			
			// aapt resource value: 2131231101
			public const int forPaymentOfLabel = 2131231101;
			
			// aapt resource value: 2131231104
			public const int fragment_container_view_tag = 2131231104;
			
			// aapt resource value: 2131231105
			public const int frost = 2131231105;
			
			// aapt resource value: 2131231106
			public const int fullscreen_header = 2131231106;
			
			// aapt resource value: 2131230725
			public const int FUNCTION = 2131230725;
			
			// aapt resource value: 2131231107
			public const int ghost_view = 2131231107;
			
			// aapt resource value: 2131231108
			public const int ghost_view_holder = 2131231108;
			
			// aapt resource value: 2131231109
			public const int gone = 2131231109;
			
			// aapt resource value: 2131231110
			public const int graph = 2131231110;
			
			// aapt resource value: 2131231111
			public const int graph_wrap = 2131231111;
			
			// aapt resource value: 2131231112
			public const int grdIdleScreen = 2131231112;
			
			// aapt resource value: 2131231113
			public const int group1 = 2131231113;
			
			// aapt resource value: 2131231114
			public const int group2 = 2131231114;
			
			// aapt resource value: 2131231115
			public const int group3 = 2131231115;
			
			// aapt resource value: 2131231116
			public const int group4 = 2131231116;
			
			// aapt resource value: 2131231117
			public const int group5 = 2131231117;
			
			// aapt resource value: 2131231118
			public const int group6 = 2131231118;
			
			// aapt resource value: 2131231119
			public const int group7 = 2131231119;
			
			// aapt resource value: 2131231120
			public const int group8 = 2131231120;
			
			// aapt resource value: 2131231121
			public const int group9 = 2131231121;
			
			// aapt resource value: 2131231122
			public const int group_divider = 2131231122;
			
			// aapt resource value: 2131231123
			public const int grouping = 2131231123;
			
			// aapt resource value: 2131231124
			public const int groups = 2131231124;
			
			// aapt resource value: 2131231125
			public const int guests = 2131231125;
			
			// aapt resource value: 2131231126
			public const int hardwareSettings = 2131231126;
			
			// aapt resource value: 2131231127
			public const int headerLogo = 2131231127;
			
			// aapt resource value: 2131231128
			public const int header_title = 2131231128;
			
			// aapt resource value: 2131231130
			public const int hideable = 2131231130;
			
			// aapt resource value: 2131231129
			public const int hide_ime_id = 2131231129;
			
			// aapt resource value: 2131231131
			public const int home = 2131231131;
			
			// aapt resource value: 2131231132
			public const int homeAsUp = 2131231132;
			
			// aapt resource value: 2131231133
			public const int honorRequest = 2131231133;
			
			// aapt resource value: 2131231134
			public const int horizontal_only = 2131231134;
			
			// aapt resource value: 2131231135
			public const int hotlist_bell = 2131231135;
			
			// aapt resource value: 2131231136
			public const int hotlist_hot = 2131231136;
			
			// aapt resource value: 2131231137
			public const int hotlist_stroke = 2131231137;
			
			// aapt resource value: 2131231138
			public const int icon = 2131231138;
			
			// aapt resource value: 2131231139
			public const int icon_group = 2131231139;
			
			// aapt resource value: 2131231140
			public const int ifRoom = 2131231140;
			
			// aapt resource value: 2131231141
			public const int ignore = 2131231141;
			
			// aapt resource value: 2131231142
			public const int ignoreRequest = 2131231142;
			
			// aapt resource value: 2131231143
			public const int image = 2131231143;
			
			// aapt resource value: 2131231144
			public const int imgEmptyPlaceholder = 2131231144;
			
			// aapt resource value: 2131231145
			public const int imgIdleImage = 2131231145;
			
			// aapt resource value: 2131231146
			public const int imgLogo = 2131231146;
			
			// aapt resource value: 2131231147
			public const int immediateStop = 2131231147;
			
			// aapt resource value: 2131231148
			public const int included = 2131231148;
			
			// aapt resource value: 2131231149
			public const int indeterminate = 2131231149;
			
			// aapt resource value: 2131231150
			public const int info = 2131231150;
			
			// aapt resource value: 2131231151
			public const int invisible = 2131231151;
			
			// aapt resource value: 2131231152
			public const int inward = 2131231152;
			
			// aapt resource value: 2131231153
			public const int is_pooling_container_tag = 2131231153;
			
			// aapt resource value: 2131231154
			public const int italic = 2131231154;
			
			// aapt resource value: 2131231155
			public const int itemSplitLeft = 2131231155;
			
			// aapt resource value: 2131231156
			public const int itemSplitList = 2131231156;
			
			// aapt resource value: 2131231157
			public const int itemSplitRight = 2131231157;
			
			// aapt resource value: 2131231158
			public const int itemSplitTotals = 2131231158;
			
			// aapt resource value: 2131231160
			public const int itemsText = 2131231160;
			
			// aapt resource value: 2131231159
			public const int item_touch_helper_previous_elevation = 2131231159;
			
			// aapt resource value: 2131231161
			public const int jumpToEnd = 2131231161;
			
			// aapt resource value: 2131231162
			public const int jumpToStart = 2131231162;
			
			// aapt resource value: 2131231163
			public const int kioskItemDiscount = 2131231163;
			
			// aapt resource value: 2131231164
			public const int kioskItemName = 2131231164;
			
			// aapt resource value: 2131231165
			public const int kioskItemPrice = 2131231165;
			
			// aapt resource value: 2131231166
			public const int kioskItemQuantity = 2131231166;
			
			// aapt resource value: 2131231167
			public const int kioskMessageBoxButton1 = 2131231167;
			
			// aapt resource value: 2131231168
			public const int kioskMessageBoxButton2 = 2131231168;
			
			// aapt resource value: 2131231169
			public const int kioskMessageBoxImage = 2131231169;
			
			// aapt resource value: 2131231170
			public const int kioskMessageBoxMessage = 2131231170;
			
			// aapt resource value: 2131231171
			public const int kitchenPrintBottomBar = 2131231171;
			
			// aapt resource value: 2131231172
			public const int kitchenPrintDelayed = 2131231172;
			
			// aapt resource value: 2131231173
			public const int kitchenPrintList = 2131231173;
			
			// aapt resource value: 2131231174
			public const int kitchenPrintNow = 2131231174;
			
			// aapt resource value: 2131231177
			public const int labeled = 2131231177;
			
			// aapt resource value: 2131231175
			public const int labelText = 2131231175;
			
			// aapt resource value: 2131231176
			public const int labelTitle = 2131231176;
			
			// aapt resource value: 2131231178
			public const int layout = 2131231178;
			
			// aapt resource value: 2131231179
			public const int layoutRoot = 2131231179;
			
			// aapt resource value: 2131231180
			public const int left = 2131231180;
			
			// aapt resource value: 2131231181
			public const int leftToRight = 2131231181;
			
			// aapt resource value: 2131231182
			public const int legacy = 2131231182;
			
			// aapt resource value: 2131231183
			public const int line1 = 2131231183;
			
			// aapt resource value: 2131231184
			public const int line3 = 2131231184;
			
			// aapt resource value: 2131231185
			public const int linear = 2131231185;
			
			// aapt resource value: 2131231186
			public const int listMode = 2131231186;
			
			// aapt resource value: 2131231187
			public const int list_item = 2131231187;
			
			// aapt resource value: 2131231188
			public const int lvItems = 2131231188;
			
			// aapt resource value: 2131231189
			public const int m3_side_sheet = 2131231189;
			
			// aapt resource value: 2131231190
			public const int marquee = 2131231190;
			
			// aapt resource value: 2131231191
			public const int masked = 2131231191;
			
			// aapt resource value: 2131231192
			public const int match_constraint = 2131231192;
			
			// aapt resource value: 2131231193
			public const int match_parent = 2131231193;
			
			// aapt resource value: 2131231194
			public const int material_clock_display = 2131231194;
			
			// aapt resource value: 2131231195
			public const int material_clock_display_and_toggle = 2131231195;
			
			// aapt resource value: 2131231196
			public const int material_clock_face = 2131231196;
			
			// aapt resource value: 2131231197
			public const int material_clock_hand = 2131231197;
			
			// aapt resource value: 2131231198
			public const int material_clock_level = 2131231198;
			
			// aapt resource value: 2131231199
			public const int material_clock_period_am_button = 2131231199;
			
			// aapt resource value: 2131231200
			public const int material_clock_period_pm_button = 2131231200;
			
			// aapt resource value: 2131231201
			public const int material_clock_period_toggle = 2131231201;
			
			// aapt resource value: 2131231202
			public const int material_hour_text_input = 2131231202;
			
			// aapt resource value: 2131231203
			public const int material_hour_tv = 2131231203;
			
			// aapt resource value: 2131231204
			public const int material_label = 2131231204;
			
			// aapt resource value: 2131231205
			public const int material_minute_text_input = 2131231205;
			
			// aapt resource value: 2131231206
			public const int material_minute_tv = 2131231206;
			
			// aapt resource value: 2131231207
			public const int material_textinput_timepicker = 2131231207;
			
			// aapt resource value: 2131231208
			public const int material_timepicker_cancel_button = 2131231208;
			
			// aapt resource value: 2131231209
			public const int material_timepicker_container = 2131231209;
			
			// aapt resource value: 2131231210
			public const int material_timepicker_mode_button = 2131231210;
			
			// aapt resource value: 2131231211
			public const int material_timepicker_ok_button = 2131231211;
			
			// aapt resource value: 2131231212
			public const int material_timepicker_view = 2131231212;
			
			// aapt resource value: 2131231213
			public const int material_value_index = 2131231213;
			
			// aapt resource value: 2131231214
			public const int matrix = 2131231214;
			
			// aapt resource value: 2131231215
			public const int membershipCard = 2131231215;
			
			// aapt resource value: 2131231216
			public const int membershipDisplayId = 2131231216;
			
			// aapt resource value: 2131231217
			public const int membershipDuration = 2131231217;
			
			// aapt resource value: 2131231218
			public const int membershipEnd = 2131231218;
			
			// aapt resource value: 2131231219
			public const int membershipStart = 2131231219;
			
			// aapt resource value: 2131231220
			public const int membershipTitle = 2131231220;
			
			// aapt resource value: 2131231221
			public const int menuCalendar = 2131231221;
			
			// aapt resource value: 2131231222
			public const int menuCashInOut = 2131231222;
			
			// aapt resource value: 2131231223
			public const int menuCloseRegister = 2131231223;
			
			// aapt resource value: 2131231224
			public const int menuDashboard = 2131231224;
			
			// aapt resource value: 2131231225
			public const int menuEftposAdmin = 2131231225;
			
			// aapt resource value: 2131231226
			public const int menuForget = 2131231226;
			
			// aapt resource value: 2131231227
			public const int menuGiftCard = 2131231227;
			
			// aapt resource value: 2131231228
			public const int menuOpenCashDrawer = 2131231228;
			
			// aapt resource value: 2131231229
			public const int menuPriceLevel = 2131231229;
			
			// aapt resource value: 2131231230
			public const int menuPrint = 2131231230;
			
			// aapt resource value: 2131231231
			public const int menuSignOut = 2131231231;
			
			// aapt resource value: 2131231232
			public const int menuSwitch = 2131231232;
			
			// aapt resource value: 2131231233
			public const int menuTables = 2131231233;
			
			// aapt resource value: 2131231234
			public const int menuTakeAway = 2131231234;
			
			// aapt resource value: 2131231235
			public const int menuViewSalesSummary = 2131231235;
			
			// aapt resource value: 2131231236
			public const int message = 2131231236;
			
			// aapt resource value: 2131230726
			public const int META = 2131230726;
			
			// aapt resource value: 2131231237
			public const int middle = 2131231237;
			
			// aapt resource value: 2131231238
			public const int mini = 2131231238;
			
			// aapt resource value: 2131231239
			public const int modeMessageButton = 2131231239;
			
			// aapt resource value: 2131231240
			public const int modeMessageContainer = 2131231240;
			
			// aapt resource value: 2131231241
			public const int modeMessageText = 2131231241;
			
			// aapt resource value: 2131231242
			public const int month_grid = 2131231242;
			
			// aapt resource value: 2131231243
			public const int month_navigation_bar = 2131231243;
			
			// aapt resource value: 2131231244
			public const int month_navigation_fragment_toggle = 2131231244;
			
			// aapt resource value: 2131231245
			public const int month_navigation_next = 2131231245;
			
			// aapt resource value: 2131231246
			public const int month_navigation_previous = 2131231246;
			
			// aapt resource value: 2131231247
			public const int month_title = 2131231247;
			
			// aapt resource value: 2131231248
			public const int motion_base = 2131231248;
			
			// aapt resource value: 2131231249
			public const int mtrl_anchor_parent = 2131231249;
			
			// aapt resource value: 2131231251
			public const int mtrl_calendar_days_of_week = 2131231251;
			
			// aapt resource value: 2131231250
			public const int mtrl_calendar_day_selector_frame = 2131231250;
			
			// aapt resource value: 2131231252
			public const int mtrl_calendar_frame = 2131231252;
			
			// aapt resource value: 2131231253
			public const int mtrl_calendar_main_pane = 2131231253;
			
			// aapt resource value: 2131231254
			public const int mtrl_calendar_months = 2131231254;
			
			// aapt resource value: 2131231255
			public const int mtrl_calendar_selection_frame = 2131231255;
			
			// aapt resource value: 2131231256
			public const int mtrl_calendar_text_input_frame = 2131231256;
			
			// aapt resource value: 2131231257
			public const int mtrl_calendar_year_selector_frame = 2131231257;
			
			// aapt resource value: 2131231258
			public const int mtrl_card_checked_layer_id = 2131231258;
			
			// aapt resource value: 2131231259
			public const int mtrl_child_content_container = 2131231259;
			
			// aapt resource value: 2131231260
			public const int mtrl_internal_children_alpha_tag = 2131231260;
			
			// aapt resource value: 2131231261
			public const int mtrl_motion_snapshot_view = 2131231261;
			
			// aapt resource value: 2131231262
			public const int mtrl_picker_fullscreen = 2131231262;
			
			// aapt resource value: 2131231263
			public const int mtrl_picker_header = 2131231263;
			
			// aapt resource value: 2131231264
			public const int mtrl_picker_header_selection_text = 2131231264;
			
			// aapt resource value: 2131231265
			public const int mtrl_picker_header_title_and_selection = 2131231265;
			
			// aapt resource value: 2131231266
			public const int mtrl_picker_header_toggle = 2131231266;
			
			// aapt resource value: 2131231267
			public const int mtrl_picker_text_input_date = 2131231267;
			
			// aapt resource value: 2131231268
			public const int mtrl_picker_text_input_range_end = 2131231268;
			
			// aapt resource value: 2131231269
			public const int mtrl_picker_text_input_range_start = 2131231269;
			
			// aapt resource value: 2131231270
			public const int mtrl_picker_title_text = 2131231270;
			
			// aapt resource value: 2131231271
			public const int mtrl_view_tag_bottom_padding = 2131231271;
			
			// aapt resource value: 2131231272
			public const int multiply = 2131231272;
			
			// aapt resource value: 2131231274
			public const int navigationDrawerHeaderSubtitle = 2131231274;
			
			// aapt resource value: 2131231275
			public const int navigationDrawerHeaderTitle = 2131231275;
			
			// aapt resource value: 2131231276
			public const int navigation_bar_item_active_indicator_view = 2131231276;
			
			// aapt resource value: 2131231277
			public const int navigation_bar_item_icon_container = 2131231277;
			
			// aapt resource value: 2131231278
			public const int navigation_bar_item_icon_view = 2131231278;
			
			// aapt resource value: 2131231279
			public const int navigation_bar_item_labels_group = 2131231279;
			
			// aapt resource value: 2131231280
			public const int navigation_bar_item_large_label_view = 2131231280;
			
			// aapt resource value: 2131231281
			public const int navigation_bar_item_small_label_view = 2131231281;
			
			// aapt resource value: 2131231282
			public const int navigation_header_container = 2131231282;
			
			// aapt resource value: 2131231273
			public const int nav_view = 2131231273;
			
			// aapt resource value: 2131231283
			public const int never = 2131231283;
			
			// aapt resource value: 2131231284
			public const int neverCompleteToEnd = 2131231284;
			
			// aapt resource value: 2131231285
			public const int neverCompleteToStart = 2131231285;
			
			// aapt resource value: 2131231286
			public const int newPayment = 2131231286;
			
			// aapt resource value: 2131231289
			public const int none = 2131231289;
			
			// aapt resource value: 2131231290
			public const int normal = 2131231290;
			
			// aapt resource value: 2131231291
			public const int north = 2131231291;
			
			// aapt resource value: 2131231287
			public const int noScroll = 2131231287;
			
			// aapt resource value: 2131231288
			public const int noState = 2131231288;
			
			// aapt resource value: 2131231292
			public const int noteAdd = 2131231292;
			
			// aapt resource value: 2131231293
			public const int noteEdit = 2131231293;
			
			// aapt resource value: 2131231294
			public const int notes = 2131231294;
			
			// aapt resource value: 2131231295
			public const int notesDelete = 2131231295;
			
			// aapt resource value: 2131231296
			public const int notification_background = 2131231296;
			
			// aapt resource value: 2131231297
			public const int notification_main_column = 2131231297;
			
			// aapt resource value: 2131231298
			public const int notification_main_column_container = 2131231298;
			
			// aapt resource value: 2131230727
			public const int NO_DEBUG = 2131230727;
			
			// aapt resource value: 2131231299
			public const int off = 2131231299;
			
			// aapt resource value: 2131231300
			public const int on = 2131231300;
			
			// aapt resource value: 2131231301
			public const int onInterceptTouchReturnSwipe = 2131231301;
			
			// aapt resource value: 2131231302
			public const int openCameraScanner = 2131231302;
			
			// aapt resource value: 2131231303
			public const int openCashDrawer = 2131231303;
			
			// aapt resource value: 2131231304
			public const int openRegiterFloatRoot = 2131231304;
			
			// aapt resource value: 2131231305
			public const int open_search_bar_text_view = 2131231305;
			
			// aapt resource value: 2131231306
			public const int open_search_view_background = 2131231306;
			
			// aapt resource value: 2131231307
			public const int open_search_view_clear_button = 2131231307;
			
			// aapt resource value: 2131231308
			public const int open_search_view_content_container = 2131231308;
			
			// aapt resource value: 2131231309
			public const int open_search_view_divider = 2131231309;
			
			// aapt resource value: 2131231310
			public const int open_search_view_dummy_toolbar = 2131231310;
			
			// aapt resource value: 2131231311
			public const int open_search_view_edit_text = 2131231311;
			
			// aapt resource value: 2131231312
			public const int open_search_view_header_container = 2131231312;
			
			// aapt resource value: 2131231313
			public const int open_search_view_root = 2131231313;
			
			// aapt resource value: 2131231314
			public const int open_search_view_scrim = 2131231314;
			
			// aapt resource value: 2131231315
			public const int open_search_view_search_prefix = 2131231315;
			
			// aapt resource value: 2131231316
			public const int open_search_view_status_bar_spacer = 2131231316;
			
			// aapt resource value: 2131231317
			public const int open_search_view_toolbar = 2131231317;
			
			// aapt resource value: 2131231318
			public const int open_search_view_toolbar_container = 2131231318;
			
			// aapt resource value: 2131231319
			public const int optionItemCard = 2131231319;
			
			// aapt resource value: 2131231320
			public const int optionItemLabel = 2131231320;
			
			// aapt resource value: 2131231321
			public const int optionItemLeft = 2131231321;
			
			// aapt resource value: 2131231322
			public const int optionItemOptionsText = 2131231322;
			
			// aapt resource value: 2131231323
			public const int optionItemPaid = 2131231323;
			
			// aapt resource value: 2131231324
			public const int optionItemPayingFor = 2131231324;
			
			// aapt resource value: 2131231325
			public const int optionItemPrice = 2131231325;
			
			// aapt resource value: 2131231326
			public const int optionItemRight = 2131231326;
			
			// aapt resource value: 2131231327
			public const int optionItemText = 2131231327;
			
			// aapt resource value: 2131231328
			public const int optionItemTick = 2131231328;
			
			// aapt resource value: 2131231329
			public const int optionsContainer = 2131231329;
			
			// aapt resource value: 2131231330
			public const int orderNumber = 2131231330;
			
			// aapt resource value: 2131231331
			public const int otherPaymentContainer = 2131231331;
			
			// aapt resource value: 2131231332
			public const int outline = 2131231332;
			
			// aapt resource value: 2131231333
			public const int outward = 2131231333;
			
			// aapt resource value: 2131231334
			public const int overshoot = 2131231334;
			
			// aapt resource value: 2131231335
			public const int overview_coordinator_layout = 2131231335;
			
			// aapt resource value: 2131231336
			public const int packed = 2131231336;
			
			// aapt resource value: 2131231337
			public const int paidAccount = 2131231337;
			
			// aapt resource value: 2131231338
			public const int paidAccountLoading = 2131231338;
			
			// aapt resource value: 2131231339
			public const int paidAccountWrapper = 2131231339;
			
			// aapt resource value: 2131231340
			public const int paidAmount = 2131231340;
			
			// aapt resource value: 2131231341
			public const int paidBank = 2131231341;
			
			// aapt resource value: 2131231342
			public const int paidCash = 2131231342;
			
			// aapt resource value: 2131231343
			public const int paidCentrapay = 2131231343;
			
			// aapt resource value: 2131231344
			public const int paidContainer = 2131231344;
			
			// aapt resource value: 2131231345
			public const int paidCustom1 = 2131231345;
			
			// aapt resource value: 2131231346
			public const int paidCustom2 = 2131231346;
			
			// aapt resource value: 2131231347
			public const int paidCustom3 = 2131231347;
			
			// aapt resource value: 2131231348
			public const int paidCustom4 = 2131231348;
			
			// aapt resource value: 2131231349
			public const int paidCustom5 = 2131231349;
			
			// aapt resource value: 2131231350
			public const int paidCustom6 = 2131231350;
			
			// aapt resource value: 2131231351
			public const int paidEftpos = 2131231351;
			
			// aapt resource value: 2131231352
			public const int paidEftposWithCash = 2131231352;
			
			// aapt resource value: 2131231353
			public const int paidGiftCard = 2131231353;
			
			// aapt resource value: 2131231354
			public const int paidLabel = 2131231354;
			
			// aapt resource value: 2131231355
			public const int paidLeft = 2131231355;
			
			// aapt resource value: 2131231356
			public const int paidListView = 2131231356;
			
			// aapt resource value: 2131231357
			public const int paidLoyalty = 2131231357;
			
			// aapt resource value: 2131231358
			public const int paidLoyaltyLoading = 2131231358;
			
			// aapt resource value: 2131231359
			public const int paidLoyaltyWrapper = 2131231359;
			
			// aapt resource value: 2131231360
			public const int paidRight = 2131231360;
			
			// aapt resource value: 2131231361
			public const int paidText = 2131231361;
			
			// aapt resource value: 2131231362
			public const int parallax = 2131231362;
			
			// aapt resource value: 2131231363
			public const int parent = 2131231363;
			
			// aapt resource value: 2131231364
			public const int parentPanel = 2131231364;
			
			// aapt resource value: 2131231365
			public const int parentRelative = 2131231365;
			
			// aapt resource value: 2131231366
			public const int parent_matrix = 2131231366;
			
			// aapt resource value: 2131231367
			public const int password = 2131231367;
			
			// aapt resource value: 2131231368
			public const int password_toggle = 2131231368;
			
			// aapt resource value: 2131231369
			public const int path = 2131231369;
			
			// aapt resource value: 2131231370
			public const int pathRelative = 2131231370;
			
			// aapt resource value: 2131231371
			public const int payButton = 2131231371;
			
			// aapt resource value: 2131231372
			public const int payButtonRoot = 2131231372;
			
			// aapt resource value: 2131231373
			public const int paymentScroller = 2131231373;
			
			// aapt resource value: 2131231374
			public const int paymentSplitItems = 2131231374;
			
			// aapt resource value: 2131231375
			public const int paymentSplitPeople = 2131231375;
			
			// aapt resource value: 2131231376
			public const int pbCustomerBusy = 2131231376;
			
			// aapt resource value: 2131231377
			public const int peekHeight = 2131231377;
			
			// aapt resource value: 2131231378
			public const int percent = 2131231378;
			
			// aapt resource value: 2131231379
			public const int pin = 2131231379;
			
			// aapt resource value: 2131231380
			public const int plusOptions = 2131231380;
			
			// aapt resource value: 2131231381
			public const int pooling_container_listener_holder_tag = 2131231381;
			
			// aapt resource value: 2131231382
			public const int position = 2131231382;
			
			// aapt resource value: 2131231383
			public const int postLayout = 2131231383;
			
			// aapt resource value: 2131231384
			public const int pressed = 2131231384;
			
			// aapt resource value: 2131231385
			public const int price = 2131231385;
			
			// aapt resource value: 2131231386
			public const int priceCost = 2131231386;
			
			// aapt resource value: 2131231387
			public const int priceStandard = 2131231387;
			
			// aapt resource value: 2131231388
			public const int priceWholesale = 2131231388;
			
			// aapt resource value: 2131231389
			public const int printReceipt = 2131231389;
			
			// aapt resource value: 2131231390
			public const int productButtonCountText = 2131231390;
			
			// aapt resource value: 2131231391
			public const int productButtonRoot = 2131231391;
			
			// aapt resource value: 2131231392
			public const int productButtonText = 2131231392;
			
			// aapt resource value: 2131231393
			public const int productCategoryButtonRoot = 2131231393;
			
			// aapt resource value: 2131231394
			public const int productCategoryButtonText = 2131231394;
			
			// aapt resource value: 2131231395
			public const int productIcon = 2131231395;
			
			// aapt resource value: 2131231396
			public const int productImage = 2131231396;
			
			// aapt resource value: 2131231397
			public const int productSelector = 2131231397;
			
			// aapt resource value: 2131231398
			public const int productSelectorCategoriesContainer = 2131231398;
			
			// aapt resource value: 2131231399
			public const int productSelectorProducts = 2131231399;
			
			// aapt resource value: 2131231400
			public const int productSelectorSubCategoriesContainer = 2131231400;
			
			// aapt resource value: 2131231401
			public const int progress_circular = 2131231401;
			
			// aapt resource value: 2131231402
			public const int progress_horizontal = 2131231402;
			
			// aapt resource value: 2131231403
			public const int qrContainer = 2131231403;
			
			// aapt resource value: 2131231404
			public const int qrImageView = 2131231404;
			
			// aapt resource value: 2131231405
			public const int qrLabel = 2131231405;
			
			// aapt resource value: 2131231406
			public const int quantity = 2131231406;
			
			// aapt resource value: 2131231407
			public const int quantityDecrease = 2131231407;
			
			// aapt resource value: 2131231408
			public const int quantityIncrease = 2131231408;
			
			// aapt resource value: 2131231409
			public const int radio = 2131231409;
			
			// aapt resource value: 2131231410
			public const int ratio = 2131231410;
			
			// aapt resource value: 2131231411
			public const int recalDateTimeAccept = 2131231411;
			
			// aapt resource value: 2131231412
			public const int recallIdAccept = 2131231412;
			
			// aapt resource value: 2131231413
			public const int recallItemCard = 2131231413;
			
			// aapt resource value: 2131231414
			public const int recallItemCompleted = 2131231414;
			
			// aapt resource value: 2131231415
			public const int recallItemCustomer = 2131231415;
			
			// aapt resource value: 2131231416
			public const int recallItemCustomerContainer = 2131231416;
			
			// aapt resource value: 2131231417
			public const int recallItemDate = 2131231417;
			
			// aapt resource value: 2131231418
			public const int recallItemId = 2131231418;
			
			// aapt resource value: 2131231419
			public const int recallItemItems = 2131231419;
			
			// aapt resource value: 2131231420
			public const int recallItemItemsList = 2131231420;
			
			// aapt resource value: 2131231421
			public const int recallItemParked = 2131231421;
			
			// aapt resource value: 2131231422
			public const int recallItemPartialRefund = 2131231422;
			
			// aapt resource value: 2131231423
			public const int recallItemRefunded = 2131231423;
			
			// aapt resource value: 2131231425
			public const int recallItemsCheckBox = 2131231425;
			
			// aapt resource value: 2131231426
			public const int recallItemsListView = 2131231426;
			
			// aapt resource value: 2131231427
			public const int recallItemsTextBlock = 2131231427;
			
			// aapt resource value: 2131231424
			public const int recallItemTotal = 2131231424;
			
			// aapt resource value: 2131231428
			public const int recallLastCompleted = 2131231428;
			
			// aapt resource value: 2131231429
			public const int recallLastParked = 2131231429;
			
			// aapt resource value: 2131231430
			public const int recallSearch = 2131231430;
			
			// aapt resource value: 2131231431
			public const int recallSearchProgress = 2131231431;
			
			// aapt resource value: 2131231432
			public const int recallTabs = 2131231432;
			
			// aapt resource value: 2131231433
			public const int recallViewPager = 2131231433;
			
			// aapt resource value: 2131231434
			public const int receiptWebViewContainer = 2131231434;
			
			// aapt resource value: 2131231435
			public const int recommendationsList = 2131231435;
			
			// aapt resource value: 2131231436
			public const int rectangles = 2131231436;
			
			// aapt resource value: 2131231437
			public const int refundAccount = 2131231437;
			
			// aapt resource value: 2131231438
			public const int refundAmount = 2131231438;
			
			// aapt resource value: 2131231439
			public const int refundAmountContainer = 2131231439;
			
			// aapt resource value: 2131231440
			public const int refundAmountLabel = 2131231440;
			
			// aapt resource value: 2131231441
			public const int refundCash = 2131231441;
			
			// aapt resource value: 2131231442
			public const int refundCentrapay = 2131231442;
			
			// aapt resource value: 2131231443
			public const int refundCustom = 2131231443;
			
			// aapt resource value: 2131231444
			public const int refundCustom2 = 2131231444;
			
			// aapt resource value: 2131231445
			public const int refundCustom3 = 2131231445;
			
			// aapt resource value: 2131231446
			public const int refundCustom4 = 2131231446;
			
			// aapt resource value: 2131231447
			public const int refundCustom5 = 2131231447;
			
			// aapt resource value: 2131231448
			public const int refundCustom6 = 2131231448;
			
			// aapt resource value: 2131231449
			public const int refundDetailsContainer = 2131231449;
			
			// aapt resource value: 2131231450
			public const int refundEftpos = 2131231450;
			
			// aapt resource value: 2131231451
			public const int refundItemCard = 2131231451;
			
			// aapt resource value: 2131231452
			public const int refundItemLabel = 2131231452;
			
			// aapt resource value: 2131231453
			public const int refundItemQuantity = 2131231453;
			
			// aapt resource value: 2131231455
			public const int refundItems = 2131231455;
			
			// aapt resource value: 2131231454
			public const int refundItemTick = 2131231454;
			
			// aapt resource value: 2131231456
			public const int refundsContainer = 2131231456;
			
			// aapt resource value: 2131231457
			public const int remainingLabel = 2131231457;
			
			// aapt resource value: 2131231458
			public const int remainingText = 2131231458;
			
			// aapt resource value: 2131231459
			public const int report_drawn = 2131231459;
			
			// aapt resource value: 2131231460
			public const int reverseSawtooth = 2131231460;
			
			// aapt resource value: 2131231461
			public const int right = 2131231461;
			
			// aapt resource value: 2131231462
			public const int rightToLeft = 2131231462;
			
			// aapt resource value: 2131231463
			public const int right_icon = 2131231463;
			
			// aapt resource value: 2131231464
			public const int right_side = 2131231464;
			
			// aapt resource value: 2131231465
			public const int rounded = 2131231465;
			
			// aapt resource value: 2131231466
			public const int row_index_key = 2131231466;
			
			// aapt resource value: 2131231467
			public const int saleActions = 2131231467;
			
			// aapt resource value: 2131231468
			public const int saleCloseButton2 = 2131231468;
			
			// aapt resource value: 2131231469
			public const int saleControl = 2131231469;
			
			// aapt resource value: 2131231470
			public const int saleControlBorder = 2131231470;
			
			// aapt resource value: 2131231471
			public const int saleDiscard = 2131231471;
			
			// aapt resource value: 2131231472
			public const int saleId = 2131231472;
			
			// aapt resource value: 2131231473
			public const int saleItemCourse = 2131231473;
			
			// aapt resource value: 2131231474
			public const int saleItemCourseContainer = 2131231474;
			
			// aapt resource value: 2131231475
			public const int saleItemDiscount = 2131231475;
			
			// aapt resource value: 2131231476
			public const int saleItemNotes = 2131231476;
			
			// aapt resource value: 2131231477
			public const int saleItemNotesContainer = 2131231477;
			
			// aapt resource value: 2131231478
			public const int saleItemOptions = 2131231478;
			
			// aapt resource value: 2131231479
			public const int saleItemProductName = 2131231479;
			
			// aapt resource value: 2131231480
			public const int saleItemQuantity = 2131231480;
			
			// aapt resource value: 2131231482
			public const int saleItems = 2131231482;
			
			// aapt resource value: 2131231483
			public const int saleItemsContainer = 2131231483;
			
			// aapt resource value: 2131231481
			public const int saleItemTotal = 2131231481;
			
			// aapt resource value: 2131231484
			public const int saleParkButton = 2131231484;
			
			// aapt resource value: 2131231485
			public const int saleRecall = 2131231485;
			
			// aapt resource value: 2131231488
			public const int salesAppBar = 2131231488;
			
			// aapt resource value: 2131231489
			public const int salesBottom = 2131231489;
			
			// aapt resource value: 2131231486
			public const int saleSearchResults = 2131231486;
			
			// aapt resource value: 2131231490
			public const int salesListView = 2131231490;
			
			// aapt resource value: 2131231491
			public const int salesPhoneTabs = 2131231491;
			
			// aapt resource value: 2131231492
			public const int salesPhoneViewPager = 2131231492;
			
			// aapt resource value: 2131231487
			public const int saleSubActions = 2131231487;
			
			// aapt resource value: 2131231493
			public const int save_non_transition_alpha = 2131231493;
			
			// aapt resource value: 2131231494
			public const int save_overlay_view = 2131231494;
			
			// aapt resource value: 2131231495
			public const int sawtooth = 2131231495;
			
			// aapt resource value: 2131231496
			public const int scale = 2131231496;
			
			// aapt resource value: 2131231497
			public const int scanLaserView = 2131231497;
			
			// aapt resource value: 2131231498
			public const int scan_line = 2131231498;
			
			// aapt resource value: 2131231499
			public const int scan_rect_clip_left = 2131231499;
			
			// aapt resource value: 2131231500
			public const int scan_rect_clip_right = 2131231500;
			
			// aapt resource value: 2131231501
			public const int screen = 2131231501;
			
			// aapt resource value: 2131231502
			public const int scroll = 2131231502;
			
			// aapt resource value: 2131231506
			public const int scrollable = 2131231506;
			
			// aapt resource value: 2131231503
			public const int scrollIndicatorDown = 2131231503;
			
			// aapt resource value: 2131231504
			public const int scrollIndicatorUp = 2131231504;
			
			// aapt resource value: 2131231505
			public const int scrollView = 2131231505;
			
			// aapt resource value: 2131231507
			public const int searchResultContainer = 2131231507;
			
			// aapt resource value: 2131231508
			public const int searchResultInfo = 2131231508;
			
			// aapt resource value: 2131231509
			public const int searchResultLabel = 2131231509;
			
			// aapt resource value: 2131231510
			public const int searchResultRightText = 2131231510;
			
			// aapt resource value: 2131231511
			public const int search_badge = 2131231511;
			
			// aapt resource value: 2131231512
			public const int search_bar = 2131231512;
			
			// aapt resource value: 2131231513
			public const int search_button = 2131231513;
			
			// aapt resource value: 2131231514
			public const int search_close_btn = 2131231514;
			
			// aapt resource value: 2131231515
			public const int search_edit_frame = 2131231515;
			
			// aapt resource value: 2131231516
			public const int search_go_btn = 2131231516;
			
			// aapt resource value: 2131231517
			public const int search_mag_icon = 2131231517;
			
			// aapt resource value: 2131231518
			public const int search_plate = 2131231518;
			
			// aapt resource value: 2131231519
			public const int search_src_text = 2131231519;
			
			// aapt resource value: 2131231520
			public const int search_voice_btn = 2131231520;
			
			// aapt resource value: 2131231522
			public const int selected = 2131231522;
			
			// aapt resource value: 2131231523
			public const int selection_type = 2131231523;
			
			// aapt resource value: 2131231521
			public const int select_dialog_listview = 2131231521;
			
			// aapt resource value: 2131231524
			public const int selfCheckoutNewTransaction = 2131231524;
			
			// aapt resource value: 2131231525
			public const int selfCheckoutPrintReceipt = 2131231525;
			
			// aapt resource value: 2131231526
			public const int selfCheckoutRoot = 2131231526;
			
			// aapt resource value: 2131231527
			public const int sharedValueSet = 2131231527;
			
			// aapt resource value: 2131231528
			public const int sharedValueUnset = 2131231528;
			
			// aapt resource value: 2131230728
			public const int SHIFT = 2131230728;
			
			// aapt resource value: 2131231529
			public const int shortcut = 2131231529;
			
			// aapt resource value: 2131231530
			public const int showCustom = 2131231530;
			
			// aapt resource value: 2131231531
			public const int showHome = 2131231531;
			
			// aapt resource value: 2131231532
			public const int showTitle = 2131231532;
			
			// aapt resource value: 2131230729
			public const int SHOW_ALL = 2131230729;
			
			// aapt resource value: 2131230730
			public const int SHOW_PATH = 2131230730;
			
			// aapt resource value: 2131230731
			public const int SHOW_PROGRESS = 2131230731;
			
			// aapt resource value: 2131231533
			public const int signInAppBar = 2131231533;
			
			// aapt resource value: 2131231534
			public const int signInQuickCode = 2131231534;
			
			// aapt resource value: 2131231535
			public const int signInQuickCodeAccept = 2131231535;
			
			// aapt resource value: 2131231536
			public const int signInTabs = 2131231536;
			
			// aapt resource value: 2131231537
			public const int signInViewPager = 2131231537;
			
			// aapt resource value: 2131231538
			public const int signup = 2131231538;
			
			// aapt resource value: 2131231539
			public const int simpleItemCard = 2131231539;
			
			// aapt resource value: 2131231540
			public const int simpleItemText = 2131231540;
			
			// aapt resource value: 2131231541
			public const int simpleItemTextRight = 2131231541;
			
			// aapt resource value: 2131231542
			public const int sin = 2131231542;
			
			// aapt resource value: 2131231543
			public const int skipCollapsed = 2131231543;
			
			// aapt resource value: 2131231544
			public const int skipped = 2131231544;
			
			// aapt resource value: 2131231545
			public const int slide = 2131231545;
			
			// aapt resource value: 2131231546
			public const int sliderLeftText = 2131231546;
			
			// aapt resource value: 2131231547
			public const int sliderRightText = 2131231547;
			
			// aapt resource value: 2131231548
			public const int sliderSlider = 2131231548;
			
			// aapt resource value: 2131231549
			public const int snackbar_action = 2131231549;
			
			// aapt resource value: 2131231550
			public const int snackbar_text = 2131231550;
			
			// aapt resource value: 2131231551
			public const int snap = 2131231551;
			
			// aapt resource value: 2131231552
			public const int snapMargins = 2131231552;
			
			// aapt resource value: 2131231553
			public const int south = 2131231553;
			
			// aapt resource value: 2131231554
			public const int spacer = 2131231554;
			
			// aapt resource value: 2131231555
			public const int special_effects_controller_view_tag = 2131231555;
			
			// aapt resource value: 2131231556
			public const int spline = 2131231556;
			
			// aapt resource value: 2131231557
			public const int splitButtonCard = 2131231557;
			
			// aapt resource value: 2131231558
			public const int splitButtonLeft = 2131231558;
			
			// aapt resource value: 2131231559
			public const int splitButtonRight = 2131231559;
			
			// aapt resource value: 2131231560
			public const int splitButtonsContainer = 2131231560;
			
			// aapt resource value: 2131231561
			public const int splitButtonsQuantity = 2131231561;
			
			// aapt resource value: 2131231562
			public const int splitButtonsQuantityContainer = 2131231562;
			
			// aapt resource value: 2131231563
			public const int splitCancelButton = 2131231563;
			
			// aapt resource value: 2131231564
			public const int splitMessageContainer = 2131231564;
			
			// aapt resource value: 2131231565
			public const int splitMessageContainerParent = 2131231565;
			
			// aapt resource value: 2131231566
			public const int splitMessageText = 2131231566;
			
			// aapt resource value: 2131231567
			public const int splitPaymentHideItemsHide = 2131231567;
			
			// aapt resource value: 2131231568
			public const int splitPaymentHideItemsShow = 2131231568;
			
			// aapt resource value: 2131231569
			public const int split_action_bar = 2131231569;
			
			// aapt resource value: 2131231570
			public const int spread = 2131231570;
			
			// aapt resource value: 2131231571
			public const int spread_inside = 2131231571;
			
			// aapt resource value: 2131231572
			public const int spring = 2131231572;
			
			// aapt resource value: 2131231573
			public const int square = 2131231573;
			
			// aapt resource value: 2131231574
			public const int src_atop = 2131231574;
			
			// aapt resource value: 2131231575
			public const int src_in = 2131231575;
			
			// aapt resource value: 2131231576
			public const int src_over = 2131231576;
			
			// aapt resource value: 2131231577
			public const int standard = 2131231577;
			
			// aapt resource value: 2131231578
			public const int start = 2131231578;
			
			// aapt resource value: 2131231579
			public const int startDateTimePicker = 2131231579;
			
			// aapt resource value: 2131231580
			public const int startHorizontal = 2131231580;
			
			// aapt resource value: 2131231581
			public const int startToEnd = 2131231581;
			
			// aapt resource value: 2131231582
			public const int startVertical = 2131231582;
			
			// aapt resource value: 2131231583
			public const int staticLayout = 2131231583;
			
			// aapt resource value: 2131231584
			public const int staticPostLayout = 2131231584;
			
			// aapt resource value: 2131231585
			public const int stop = 2131231585;
			
			// aapt resource value: 2131231586
			public const int store = 2131231586;
			
			// aapt resource value: 2131231587
			public const int stretch = 2131231587;
			
			// aapt resource value: 2131231588
			public const int submenuarrow = 2131231588;
			
			// aapt resource value: 2131231589
			public const int submit_area = 2131231589;
			
			// aapt resource value: 2131231590
			public const int subtitle = 2131231590;
			
			// aapt resource value: 2131231591
			public const int support = 2131231591;
			
			// aapt resource value: 2131231592
			public const int supportScrollUp = 2131231592;
			
			// aapt resource value: 2131230732
			public const int SYM = 2131230732;
			
			// aapt resource value: 2131231593
			public const int tabMode = 2131231593;
			
			// aapt resource value: 2131231594
			public const int tableBalance = 2131231594;
			
			// aapt resource value: 2131231595
			public const int tableDesk = 2131231595;
			
			// aapt resource value: 2131231596
			public const int tableGuests = 2131231596;
			
			// aapt resource value: 2131231597
			public const int tableHorizWall = 2131231597;
			
			// aapt resource value: 2131231598
			public const int tableLabel = 2131231598;
			
			// aapt resource value: 2131231599
			public const int tableListItemCard = 2131231599;
			
			// aapt resource value: 2131231600
			public const int tableLocked = 2131231600;
			
			// aapt resource value: 2131231601
			public const int tableOverviewSort = 2131231601;
			
			// aapt resource value: 2131231602
			public const int tablePageLeft = 2131231602;
			
			// aapt resource value: 2131231603
			public const int tablePageRight = 2131231603;
			
			// aapt resource value: 2131231604
			public const int tablePerson = 2131231604;
			
			// aapt resource value: 2131231605
			public const int tableRecallRoot = 2131231605;
			
			// aapt resource value: 2131231606
			public const int tableRecallTempContainer = 2131231606;
			
			// aapt resource value: 2131231607
			public const int tableRecallTempRoot = 2131231607;
			
			// aapt resource value: 2131231608
			public const int tableTransferTabs = 2131231608;
			
			// aapt resource value: 2131231609
			public const int tableTransferViewPager = 2131231609;
			
			// aapt resource value: 2131231610
			public const int tableVertWall = 2131231610;
			
			// aapt resource value: 2131231611
			public const int tableViewOverview = 2131231611;
			
			// aapt resource value: 2131231612
			public const int tag_accessibility_actions = 2131231612;
			
			// aapt resource value: 2131231613
			public const int tag_accessibility_clickable_spans = 2131231613;
			
			// aapt resource value: 2131231614
			public const int tag_accessibility_heading = 2131231614;
			
			// aapt resource value: 2131231615
			public const int tag_accessibility_pane_title = 2131231615;
			
			// aapt resource value: 2131231616
			public const int tag_on_apply_window_listener = 2131231616;
			
			// aapt resource value: 2131231617
			public const int tag_on_receive_content_listener = 2131231617;
			
			// aapt resource value: 2131231618
			public const int tag_on_receive_content_mime_types = 2131231618;
			
			// aapt resource value: 2131231619
			public const int tag_screen_reader_focusable = 2131231619;
			
			// aapt resource value: 2131231620
			public const int tag_state_description = 2131231620;
			
			// aapt resource value: 2131231621
			public const int tag_transition_group = 2131231621;
			
			// aapt resource value: 2131231622
			public const int tag_unhandled_key_event_manager = 2131231622;
			
			// aapt resource value: 2131231623
			public const int tag_unhandled_key_listeners = 2131231623;
			
			// aapt resource value: 2131231624
			public const int tag_window_insets_animation_callback = 2131231624;
			
			// aapt resource value: 2131231625
			public const int takeAwayAge = 2131231625;
			
			// aapt resource value: 2131231626
			public const int takeAwayName = 2131231626;
			
			// aapt resource value: 2131231627
			public const int takeAwayOrderNameContainer = 2131231627;
			
			// aapt resource value: 2131231628
			public const int takeAwayOrderNumber = 2131231628;
			
			// aapt resource value: 2131231629
			public const int takeAwayOrderNumberContainer = 2131231629;
			
			// aapt resource value: 2131231630
			public const int takeAwayOrderPhoneContainer = 2131231630;
			
			// aapt resource value: 2131231632
			public const int takeawayPaidText = 2131231632;
			
			// aapt resource value: 2131231631
			public const int takeAwayPhone = 2131231631;
			
			// aapt resource value: 2131231633
			public const int terminalAmount = 2131231633;
			
			// aapt resource value: 2131231634
			public const int terminalConnect = 2131231634;
			
			// aapt resource value: 2131231635
			public const int text = 2131231635;
			
			// aapt resource value: 2131231636
			public const int text2 = 2131231636;
			
			// aapt resource value: 2131231637
			public const int textBlockAverageSpend = 2131231637;
			
			// aapt resource value: 2131231638
			public const int textBlockBalance = 2131231638;
			
			// aapt resource value: 2131231639
			public const int textBlockGuests = 2131231639;
			
			// aapt resource value: 2131231640
			public const int textBlockOutstanding = 2131231640;
			
			// aapt resource value: 2131231641
			public const int textBlockPaid = 2131231641;
			
			// aapt resource value: 2131231642
			public const int textBlockTableName = 2131231642;
			
			// aapt resource value: 2131231643
			public const int textBox2Layout = 2131231643;
			
			// aapt resource value: 2131231644
			public const int textBox2Text = 2131231644;
			
			// aapt resource value: 2131231645
			public const int textEnd = 2131231645;
			
			// aapt resource value: 2131231653
			public const int textinput_counter = 2131231653;
			
			// aapt resource value: 2131231654
			public const int textinput_error = 2131231654;
			
			// aapt resource value: 2131231655
			public const int textinput_helper_text = 2131231655;
			
			// aapt resource value: 2131231656
			public const int textinput_placeholder = 2131231656;
			
			// aapt resource value: 2131231657
			public const int textinput_prefix_text = 2131231657;
			
			// aapt resource value: 2131231658
			public const int textinput_suffix_text = 2131231658;
			
			// aapt resource value: 2131231646
			public const int textSpacerNoButtons = 2131231646;
			
			// aapt resource value: 2131231647
			public const int textSpacerNoTitle = 2131231647;
			
			// aapt resource value: 2131231648
			public const int textStart = 2131231648;
			
			// aapt resource value: 2131231649
			public const int textTop = 2131231649;
			
			// aapt resource value: 2131231650
			public const int text_input_end_icon = 2131231650;
			
			// aapt resource value: 2131231651
			public const int text_input_error_icon = 2131231651;
			
			// aapt resource value: 2131231652
			public const int text_input_start_icon = 2131231652;
			
			// aapt resource value: 2131231659
			public const int time = 2131231659;
			
			// aapt resource value: 2131231660
			public const int title = 2131231660;
			
			// aapt resource value: 2131231661
			public const int titleDividerNoCustom = 2131231661;
			
			// aapt resource value: 2131231662
			public const int title_template = 2131231662;
			
			// aapt resource value: 2131231663
			public const int toggle = 2131231663;
			
			// aapt resource value: 2131231664
			public const int toolbar = 2131231664;
			
			// aapt resource value: 2131231665
			public const int top = 2131231665;
			
			// aapt resource value: 2131231666
			public const int topBar = 2131231666;
			
			// aapt resource value: 2131231667
			public const int topPanel = 2131231667;
			
			// aapt resource value: 2131230733
			public const int TOP_END = 2131230733;
			
			// aapt resource value: 2131230734
			public const int TOP_START = 2131230734;
			
			// aapt resource value: 2131231668
			public const int totalContainer = 2131231668;
			
			// aapt resource value: 2131231669
			public const int totalCount = 2131231669;
			
			// aapt resource value: 2131231670
			public const int totalLabel = 2131231670;
			
			// aapt resource value: 2131231671
			public const int totalTax = 2131231671;
			
			// aapt resource value: 2131231672
			public const int totalText = 2131231672;
			
			// aapt resource value: 2131231673
			public const int touch_outside = 2131231673;
			
			// aapt resource value: 2131231674
			public const int transferItemCard = 2131231674;
			
			// aapt resource value: 2131231675
			public const int transferItemItems = 2131231675;
			
			// aapt resource value: 2131231676
			public const int transferItemOptions = 2131231676;
			
			// aapt resource value: 2131231677
			public const int transitionToEnd = 2131231677;
			
			// aapt resource value: 2131231678
			public const int transitionToStart = 2131231678;
			
			// aapt resource value: 2131231679
			public const int transition_current_scene = 2131231679;
			
			// aapt resource value: 2131231680
			public const int transition_layout_save = 2131231680;
			
			// aapt resource value: 2131231681
			public const int transition_position = 2131231681;
			
			// aapt resource value: 2131231682
			public const int transition_scene_layoutid_cache = 2131231682;
			
			// aapt resource value: 2131231683
			public const int transition_transform = 2131231683;
			
			// aapt resource value: 2131231684
			public const int triangle = 2131231684;
			
			// aapt resource value: 2131231685
			public const int txtEmptyPlaceholder = 2131231685;
			
			// aapt resource value: 2131231686
			public const int txtIdleMessage = 2131231686;
			
			// aapt resource value: 2131231687
			public const int txtItemCount = 2131231687;
			
			// aapt resource value: 2131231688
			public const int txtItemTotal = 2131231688;
			
			// aapt resource value: 2131231689
			public const int txtPay = 2131231689;
			
			// aapt resource value: 2131231690
			public const int txtQrMessage = 2131231690;
			
			// aapt resource value: 2131231691
			public const int @unchecked = 2131231691;
			
			// aapt resource value: 2131231692
			public const int uniform = 2131231692;
			
			// aapt resource value: 2131231693
			public const int unlabeled = 2131231693;
			
			// aapt resource value: 2131231694
			public const int unsynced = 2131231694;
			
			// aapt resource value: 2131231695
			public const int unsyncedItemsList = 2131231695;
			
			// aapt resource value: 2131231696
			public const int up = 2131231696;
			
			// aapt resource value: 2131231697
			public const int useLogo = 2131231697;
			
			// aapt resource value: 2131231698
			public const int userIcon = 2131231698;
			
			// aapt resource value: 2131231702
			public const int username = 2131231702;
			
			// aapt resource value: 2131231703
			public const int usernameRoot = 2131231703;
			
			// aapt resource value: 2131231699
			public const int userSessionCard = 2131231699;
			
			// aapt resource value: 2131231700
			public const int userSessionName = 2131231700;
			
			// aapt resource value: 2131231701
			public const int userSessions = 2131231701;
			
			// aapt resource value: 2131231704
			public const int vertical_only = 2131231704;
			
			// aapt resource value: 2131231705
			public const int view_offset_helper = 2131231705;
			
			// aapt resource value: 2131231706
			public const int view_transition = 2131231706;
			
			// aapt resource value: 2131231707
			public const int view_tree_lifecycle_owner = 2131231707;
			
			// aapt resource value: 2131231708
			public const int view_tree_on_back_pressed_dispatcher_owner = 2131231708;
			
			// aapt resource value: 2131231709
			public const int view_tree_saved_state_registry_owner = 2131231709;
			
			// aapt resource value: 2131231710
			public const int view_tree_view_model_store_owner = 2131231710;
			
			// aapt resource value: 2131231711
			public const int visible = 2131231711;
			
			// aapt resource value: 2131231712
			public const int visible_removing_fragment_view_tag = 2131231712;
			
			// aapt resource value: 2131231713
			public const int webProgressBar = 2131231713;
			
			// aapt resource value: 2131231714
			public const int west = 2131231714;
			
			// aapt resource value: 2131231717
			public const int withinBounds = 2131231717;
			
			// aapt resource value: 2131231715
			public const int withText = 2131231715;
			
			// aapt resource value: 2131231716
			public const int with_icon = 2131231716;
			
			// aapt resource value: 2131231718
			public const int wrap = 2131231718;
			
			// aapt resource value: 2131231719
			public const int wrap_content = 2131231719;
			
			// aapt resource value: 2131231720
			public const int wrap_content_constrained = 2131231720;
			
			// aapt resource value: 2131231721
			public const int x_left = 2131231721;
			
			// aapt resource value: 2131231722
			public const int x_right = 2131231722;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
	}
}
#pragma warning restore 1591
