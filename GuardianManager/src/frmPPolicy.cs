/*
 * Shows one of two long HTML texts, the service terms or the personal-data collection notice, in
 * English or Korean inside a read-only rich text box. The constructor first stores the language
 * and sets the Back button caption, then chooses a loader from the mode string. Each loader
 * converts its HTML string to RTF, writes that RTF to a fixed file name only when the file is
 * absent, and then fills the box from the file. The stored language is the state both loaders
 * read, so it has to be set before either loader runs. Both buttons just close the form.
 */
using System;
using MarkupConverter;
using System.Windows.Forms;
using MetroFramework.Forms;
using System.IO;
using GuardianManager.Resources;

namespace GuardianManager
{
    public partial class frmPPolicy : MetroForm
    {
        public string mode;
        /// <summary>
        /// Set only by SyncLanguage. Only the exact string "KOREAN" selects Korean text, and any
        /// other value, including null, selects English.
        /// </summary>
        public string languageSelected;

        /// <summary>
        /// The mode argument is matched against two exact, case-sensitive strings. Any other value,
        /// including null, loads no text, so the box keeps the designer placeholder "The Content"
        /// and the label keeps its designer title.
        /// </summary>
        public frmPPolicy(string mode, string lang)
        {
            // This must run first: SyncLanguage and both loaders set properties on btnBack,
            // labelTitle and contentRichTextBox, which stay null until InitializeComponent creates
            // them.
            InitializeComponent();  
            
            // This has to come before the loaders because they branch on languageSelected. If the
            // order were swapped, they would see null and always take the English branch.
            SyncLanguage(lang);

            if(mode == "PPOLICY")
            {
                LoadPPolicy();
            }
            else if(mode == "PDATACOLLECTION")
            {
                LoadPersonalUsage();
            }
        }

        /// <summary>
        /// Stores the language for later use by the loaders, but sets only the Back button caption
        /// itself. The title label is set by whichever loader runs afterwards.
        /// </summary>
        void SyncLanguage(string lang)
        {
            languageSelected = lang;

            // String == is an ordinal, case-sensitive comparison, so "Korean" or "korean" falls
            // through to the English captions.
            if (languageSelected == "KOREAN")
            {
                btnBack.Text = Localization.PPolicyKR.BackButton;
            }
            else
            {
                btnBack.Text = Localization.PPolicyEN.BackButton;
            }
        }

        /// <summary>
        /// Public, and it reads languageSelected each time, so calling it again after construction
        /// reloads the text in the language stored at that moment.
        /// </summary>
        public void LoadPPolicy()
        {
            if (languageSelected == "KOREAN")
            {
                // The HTML is converted here on every call, but the result reaches disk only
                // through the write below, and only when no file exists yet.
                string convertToRTF = HtmlToRtfConverter.ConvertHtmlToRtf(pPolicyKR);

                // The relative name resolves against the process's current directory, not
                // necessarily the executable's folder. The file is written only when it is
                // missing, so a file left by an earlier run wins over the HTML field. For example,
                // after pPolicyKR is edited, the old text is still shown until PrivacyPolicyKR.rtf
                // is deleted.
                if (System.IO.File.Exists("PrivacyPolicyKR.rtf") == false)
                {
                    System.IO.File.WriteAllText("PrivacyPolicyKR.rtf", convertToRTF);
                }
                // LoadFile(path) reads the file as rich text. If the file exists but is not valid
                // RTF, RichTextBox throws ArgumentException, and because nothing catches it here,
                // it propagates out of the constructor.
                contentRichTextBox.LoadFile("PrivacyPolicyKR.rtf");

                // The title is set after the content. labelTitle is AutoSize, so its width follows
                // the length of the localized text.
                labelTitle.Text = Localization.PPolicyKR.TitlePPolicy;
            }
            else
            {
                // The English branch repeats the Korean steps with its own file name, so both
                // language copies can exist side by side in the same directory.
                string convertToRTF = HtmlToRtfConverter.ConvertHtmlToRtf(pPolicyEN);

                if (System.IO.File.Exists("PrivacyPolicyEN.rtf") == false)
                {
                    System.IO.File.WriteAllText("PrivacyPolicyEN.rtf", convertToRTF);
                }
                contentRichTextBox.LoadFile("PrivacyPolicyEN.rtf");

                labelTitle.Text = Localization.PPolicyEN.TitlePPolicy;
            }
        }
        /// <summary>
        /// Follows the same convert, write-if-missing, load sequence as LoadPPolicy, but with
        /// PersonalUse file names and the personal-use title. Because the two loaders never share a
        /// file, switching modes never shows the other document's cached text.
        /// </summary>
        public void LoadPersonalUsage()
        {
            if (languageSelected == "KOREAN")
            {
                string convertToRTF = HtmlToRtfConverter.ConvertHtmlToRtf(personalUsageKR);

                // Same caching rule as the policy files: once PersonalUseKR.rtf exists, changes to
                // personalUsageKR stay hidden until that file is removed.
                if (System.IO.File.Exists("PersonalUseKR.rtf") == false)
                {
                    // File.WriteAllText without an encoding argument writes UTF-8 without a BOM.
                    // If the current directory is not writable, the IOException or
                    // UnauthorizedAccessException escapes to the caller.
                    System.IO.File.WriteAllText("PersonalUseKR.rtf", convertToRTF);
                }
                // This reads the file back even when it was just written, so the box always shows
                // the disk contents rather than the string held in memory.
                contentRichTextBox.LoadFile("PersonalUseKR.rtf");

                labelTitle.Text = Localization.PPolicyKR.TitlePersonalUse;
            }
            else
            {
                // The English personal-use HTML is converted on every call, just like the other
                // branches.
                string convertToRTF = HtmlToRtfConverter.ConvertHtmlToRtf(personalUsageEN);

                if (System.IO.File.Exists("PersonalUseEN.rtf") == false)
                {
                    System.IO.File.WriteAllText("PersonalUseEN.rtf", convertToRTF);
                }
                // As at the policy load, invalid RTF in an existing file makes this call throw.
                contentRichTextBox.LoadFile("PersonalUseEN.rtf");

                labelTitle.Text = Localization.PPolicyEN.TitlePersonalUse;
            }
        }

        /// <summary>
        /// Instance field initializers run before the constructor body, so this string and the
        /// other three are already set when the constructor calls a loader. The text is HTML
        /// paragraphs with entities such as &amp;nbsp; and &amp;amp;, and the converter receives
        /// these as is.
        /// </summary>
        public string pPolicyEN = "<p>Chapter 1:&nbsp;Meeting with Guardian-CCS.</p><p><br></p><p>Article 1: Purpose and Definition</p><p><br></p><p>Thank you for using the Guardian-CCS (or G-CCS) service provided by TorneRa Co., Ltd. (or IXDAVO). These terms and conditions stipulate basic matters such as rights, duties, responsibilities, conditions, and procedures necessary for our clients and customers to use G-CCS, so please take a little time to read them carefully.</p><p><br></p><p>&nbsp;</p><p><br></p><p>Article 2: Effectiveness and modification of the terms and conditions</p><p><br></p><p>① The contents of this Agreement shall be posted on the G-CCS screen or notified by other means, and shall be effective for all of our clients and customers who have agreed to this Agreement.</p><p><br></p><p>② If necessary, IXDAVO may change these terms and conditions to the extent that does not violate the relevant statutes. In principle, IXDAVO shall notify you of the change in the service notice 15 days before the effective date, and if it is inevitably changed to something unfavorable to you, we will notify you individually by sending a message to the registered email address or phone number 30 days before the effective date.</p><p><br></p><p>③ You can choose to terminate the contract by expressing your refusal to accept the changed terms and conditions.</p><p><br></p><p>④ In principle, these terms and conditions shall apply from the date you agree to these terms and conditions until the termination date of the use contract under Article 13 of these terms.</p><p><br></p><p>&nbsp;</p><p><br></p><p>Article 3: Other regulations not included in our terms and conditions</p><p><br></p><p>Matters not provided for in these Terms and Conditions shall be governed by the relevant statutes or the operating policies and rules of the individual services comprising the G-CCS services.</p><p><br></p><p>&nbsp;</p><p><br></p><p>Chapter 2:&nbsp;Service Use Agreements</p><p><br></p><p>Article 4: Contract Formation</p><p><br></p><p>① An account is required to subscribe to the G-CCS service. If you don't have an account, please create one first.</p><p><br></p><p>② The G-CCS use contract is concluded by IXDAVO checking our clients' and customers' account information, etc. after they agree to the terms and conditions.</p><p><br></p><p>&nbsp;</p><p><br></p><p>Article 5: Restrictions on Service Subscriptions</p><p><br></p><p>① IXDAVO accepts the subscription of G-CCS service to the applicant for membership under Article 4. However, in any of the following cases, IXDAVO may withhold or refuse to accept the consent until the grounds are resolved. In particular, if you are under 14 years of age, you can sign up for the service only with the consent of your legal representative, such as your parents.</p><p><br></p><p>1. In case of violation of relevant statutes or contrary to the standards prescribed by IXDAVO, such as detailed guidelines:</p><p><br></p><p>① If you are found to have subscribed to the service in violation of the above conditions, IXDAVO may immediately suspend the use of your G-CCS service or delete your account.</p><p><br></p><p>&nbsp;</p><p><br></p><p>Chapter 3 Using Services</p><p><br></p><p>Article 6: Provision of Services</p><p><br></p><p>① Once the G-CCS service contract is established, IXDAVO can provide G-CCS service to our clients and customers and our customers will be able to use this service.</p><p><br></p><p>② IXDAVO provides detailed information on how to use individual services in the application store, the Q&amp;A of each service, and the relevant information and notices, so please feel free to check them.</p><p><br></p><p>③ IXDAVO can provide an updated version of the software needed for better service. Updates to your software include adding important features or removing unnecessary features. Please keep updating it.</p><p><br></p><p>④ If you find any problems such as system error while using G-CCS service, please feel free to inform the customer service center.</p><p><br></p><p>⑤ In the process of using the G-CSS service, please note that you may be charged a separate data communication fee if you do not use the Wi-Fi wireless Internet and connect to the wireless Internet of your mobile carrier. Data communication charges incurred in the process must be paid to the mobile carrier at your expense and responsibility.</p><p><br></p><p>&nbsp;</p><p><br></p><p>Article 7: Change and Termination of Services</p><p><br></p><p>① We will do our best to provide G-CCS service 24/7. Provided that, in any of the following cases, all or part of the service may be restricted or suspended:</p><p><br></p><p>1. In the case of regular or temporary inspections for maintenance, maintenance, etc. of equipment for services</p><p><br></p><p>2. Where there is an obstacle to normal service use due to power outages, disabilities in all facilities, or heavy usage</p><p><br></p><p>3. In the event that all or part of the service cannot be maintained due to IXDAVO's circumstances, such as termination of the contract with the relevant company, government orders/regulations, etc</p><p><br></p><p>4. In the case of force majeure reasons, such as a natural disaster or a state of emergency</p><p><br></p><p>&nbsp;</p><p>Article 8: Methods and cautions for using services</p><p><br></p><p>① You are free to use the G-CCS service, but you should not do any of the following:</p><p><br></p><p>1. To enter false information, steal or use another person's account and password, use another person's name, or use without permission from the name</p><p><br></p><p>2. Reproduction, distribution, or commercial use of information obtained using G-CCS service information without prior consent from IXDAVO</p><p><br></p><p>3. Copying, modifying, distributing, selling, transferring, lending, or allowing others to use the service or any part of the software without IXDAVO's consent; or attempting to reverse design or extract source code</p><p><br></p><p>4. You cannot transfer or give status to another person under the right to use the service or any other use contract or provide it as collateral.</p><p><br></p><p><br></p><p><br></p><p>Article 9: Termination of Use Agreement</p><p><br></p><p>① If you withdraw from the account, the service use contract will be automatically terminated.</p><p><br></p><p>② If you want to terminate the G-CCS service contract, you can apply for the termination at any time using the menu provided in the service, and IXDAVO will be processed promptly as prescribed by the statute.</p><p><br></p><p><br></p><p><br></p><p>Article 10: Protection of Personal Information</p><p><br></p><p>Safe processing of your personal information is one of the most important things for IXDAVO. Your personal information is used only within the objectives and scope of your agreement for the smooth provision of G-CCS services. IXDAVO will never provide your personal information to a third party unless you agree with the relevant laws and regulations, and we will make efforts to safely process your personal information.</p><p><br></p><p><br></p><p><br></p><p>Article 11:&nbsp;Resolution of Disputes</p><p><br></p><p>These terms and conditions or services are prescribed and implemented under the laws of the Republic of Korea. If there is a dispute between IXDAVO and you regarding the use of G-CCS services, we will discuss it sincerely. Nevertheless, if it is not resolved, you may file a complaint with the competent court of the Civil Procedure Act.</p>";
        /// <summary>
        /// The \" sequences are C# escapes, so the HTML handed to the converter contains plain
        /// double-quote characters. Used only by the English branch of LoadPersonalUsage.
        /// </summary>
        public string personalUsageEN = "<p>Guardian-CCS (hereinafter \"G-CCS\") intends to collect, use, provide and look up personal information as below, in accordance with the ‘Personal Information Protection Act’.</p><p>Please read the details carefully before you decide whether to agree.</p><p>&nbsp;</p><p>[Purpose of collecting and using personal information]</p><p>\"G-CCS\" collects, as required items, the minimum personal information needed to use the service.</p><p>&nbsp;</p><p>[Items of personal information collected and used]</p><p>Name, e-mail address (used to confirm your identity when you sign up and register again), contact number (mobile phone number)</p><p>&nbsp;</p><p>[Period for keeping and using personal information]</p><p>In principle, your personal information is kept and used while you use the \"G-CCS\" service, is destroyed automatically when you withdraw, and is not kept elsewhere.</p><p>&nbsp;</p><p>[Refusing consent, and the restrictions that follow]</p><p>You have the right to refuse consent to the collection and use of personal information under this notice. However, if you do not consent, your sign-up to the “G-CCS” service may be refused.</p>";

        /// <summary>
        /// Korean counterpart used only by the KOREAN branch of LoadPPolicy. It reaches the screen
        /// only by way of PrivacyPolicyKR.rtf, which is created from it just once.
        /// </summary>
        public string pPolicyKR = "<p>제 1 장 Guardian-CCS와의 만남.</p><p>제 1 조 목적 및 정의</p><p>주식회사 ralsatra(이하 ‘IXDAVO’)가 제공하는 Guardian-CCS(이하 ‘G-CCS') 서비스를 이용해 주셔서 감사합니다. 본 약관은 여러분이 G-CCS를 이용하는 데 필요한 권리, 의무 및 책임사항, 이용조건 및 절차 등 기본적인 사항을 규정하고 있으므로 조금만 시간을 내서 주의 깊게 읽어주시기 바랍니다.</p><p>&nbsp; </p><p>제 2 조 약관의 효력 및 변경</p><p>① 본 약관의 내용은 G-CCS의 화면에 게시하거나 기타의 방법으로 공지하고, 본 약관에 동의한 여러분 모두에게 그 효력이 발생합니다.</p><p>② FNSV는 필요한 경우 관련 법령을 위배하지 않는 범위 내에서 본 약관을 변경할 수 있습니다. 본 약관이 변경되는 경우 FNSV는 변경사항을 시행일자 15일 전부터 여러분에게 서비스 공지사항에서 공지 또는 통지하는 것을 원칙으로 하며, 피치 못하게 여러분에게 불리한 내용으로 변경할 경우에는 그 시행일자 30일 전부터 서비스에 등록된 이메일 주소로 이메일 발송 또는 여러분이 등록한 휴대폰번호로 문자메시지 발송하는 방법 등으로 개별적으로 알려 드리겠습니다.</p><p>③ 여러분은 변경된 약관에 대하여 거부의사를 표시함으로써 이용계약의 해지를 선택할 수 있습니다. </p><p>④ 본 약관은 여러분이 본 약관에 동의한 날로부터 본 약관 제13조에 따른<strong> </strong>이용계약의 해지 시까지 적용하는 것을 원칙으로 합니다. </p><p>&nbsp; </p><p>제 3 조 약관 외 준칙</p><p>본 약관에 규정되지 않은 사항에 대해서는 관련 법령 또는 G-CCS 서비스를 구성하는 개별 서비스의 운영정책 및 규칙 등의 규정에 따릅니다.</p><p>&nbsp; </p><p>제 2 장 서비스 이용계약</p><p>제 4 조 계약의 성립</p><p>① G-CCS 서비스에 가입하기 위해서는 계정이 필요합니다. 계정이 없으신 경우 계정을 먼저 생성하시기 바랍니다.</p><p>② G-CCS 이용계약은 여러분이 본 약관의 내용에 동의한 후 FNSV가 여러분의 계정 정보 등을 확인한 후 승낙함으로써 체결됩니다.</p><p>&nbsp; </p><p>제 5 조 서비스 가입의 제한</p><p>① 제4조에 따른 가입 신청자에게 FNSV는 원칙적으로 G-CCS 서비스 가입을 승낙합니다. 다만, FNSV는 아래 각 호의 경우에는 그 사유가 해소될 때까지 승낙을 유보하거나 승낙하지 않을 수 있습니다. 특히, 여러분이 만 14세 미만인 경우에는 부모님 등 법정대리인의 동의가 있는 경우에만 서비스에 가입할 수 있습니다.</p><p>1. 관련 법령에 위배되거나 세부지침 등 FNSV가 정한 기준에 반하는 경우</p><p>① 여러분이 위 조건에 위반하여 서비스에 가입한 것으로 판명된 때에는 FNSV는 즉시 여러분의 G-CCS 서비스 이용을 정지시키거나 계정을 삭제하는 등 적절한 제한을 할 수 있습니다.</p><p>&nbsp; </p><p>제 3 장 서비스 이용</p><p>제 6 조 서비스의 제공</p><p>① G-CCS 이용계약이 성립되면, FNSV는 여러분에게 G-CCS의 서비스를 제공하고 이용할 수 있습니다.</p><p>② FNSV는 개별적인 서비스 이용방법을 어플리케이션 스토어와 각 서비스의 Q&amp;A 센터, 해당 안내 및 고지사항에서 더 상세하게 안내하고 있으니 언제든지 확인하여 주시기 바랍니다.</p><p>③ FNSV는 더 나은 서비스를 위하여 필요한 소프트웨어의 업데이트 버전을 제공할 수 있습니다. 소프트웨어의 업데이트에는 중요한 기능의 추가 또는 불필요한 기능의 제거 등이 포함되어 있습니다. 꾸준히 업데이트를 하여 주시기 바랍니다.</p><p>④ G-CCS 서비스 이용 중 시스템 오류 등 문제점을 발견하신다면 언제든지 고객센터로 알려주시기 바랍니다.</p><p>⑤ 여러분이 G-CSS 서비스를 이용하는 과정에서 Wi-Fi 무선인터넷을 사용하지 않고, 가입하신 이동통신사의 무선인터넷에 연결하여 이용하는 경우 이동통신사로부터 여러분에게 별도의 데이터 통신요금이 부과될 수 있는 점을 유의하여 주시기 바랍니다. 이용 과정에서 발생하는 데이터 통신요금은 여러분이 여러분의 비용과 책임 하에 이동통신사에 납부하셔야 합니다.</p><p>&nbsp; </p><p>제 7 조 서비스의 변경 및 종료</p><p>① G-CCS서비스는 365일, 24시간 쉬지 않고 제공하기 위하여 최선의 노력을 다합니다. 다만, 아래 각 호의 경우 서비스의 전부 또는 일부를 제한하거나 중지할 수 있습니다.</p><p>1. 서비스용 설비의 유지·보수 등을 위한 정기 또는 임시 점검의 경우</p><p>2. 정전, 제반 설비의 장애 또는 이용량의 폭주 등으로 정상적인 서비스 이용에 지장이 있는 경우</p><p>3. 관계사와의 계약 종료, 정부의 명령/규제 등 FNSV의 제반 사정으로 서비스의 전부 또는 일부를 유지할 수 없는 경우</p><p>4. 기타 천재지변, 국가비상사태 등 불가항력적 사유가 있는 경우</p><p>&nbsp; </p><p>제 8 조 서비스 이용 방법 및 주의점</p><p>① 여러분은 G-CCS 서비스를 자유롭게 이용할 수 있으나, 아래 각 호의 행위는 하여서는 안 됩니다.</p><p>1. 이용 신청 또는 변경 시 허위 사실을 기재하거나, 다른 사람의 계정 및 비밀번호를 도용, 부정하게 사용하거나, 다른 사람의 명의를 사용하거나 명의자의 허락 없이 사용하는 행위.</p><p>2. G-CCS 서비스 정보를 이용하여 얻은 정보를 FNSV의 사전 승낙 없이 복제 또는 유통시키거나 상업적으로 이용하는 행위</p><p>3. FNSV의 동의 없이 서비스 또는 이에 포함된 소프트웨어의 일부를 복사, 수정, 배포, 판매, 양도, 대여, 담보제공하거나 타인에게 그 이용을 허락하는 행위와 소프트웨어를 역설계하거나 소스 코드의 추출을 시도하는 등 서비스를 복제, 분해 또는 모방하거나 기타 변형하는 행위</p><p>4. 여러분은 서비스의 이용 권한, 기타 이용계약상 지위를 타인에게 양도·증여할 수 없으며, 담보로 제공할 수 없습니다.</p><p>&nbsp; </p><p>제 9 조 이용계약 해지</p><p>① 계정 탈퇴를 하는 경우 서비스 이용계약도 자동으로 해지됩니다.</p><p>② G-CCS 서비스 이용계약 해지를 원하는 경우 여러분은 언제든지 서비스 내 제공되는 메뉴를 이용하여 해지 신청을 할 수 있으며, FNSV는 법령이 정하는 바에 따라 신속히 처리하겠습니다.</p><p>&nbsp; </p><p>제 10 조 개인정보의 보호</p><p>여러분의 개인정보의 안전한 처리는 FNSV에게 있어 가장 중요한 일 중 하나입니다. 여러분의 개인정보는 G-CCS 서비스의 원활한 제공을 위하여 여러분이 동의한 목적과 범위 내에서만 이용됩니다. 관련 법령에 의하거나 여러분이 별도로 동의하지 아니하는 한 FNSV가 여러분의 개인정보를 제3자에게 제공하는 일은 결코 없고, 개인정보를 안전하게 처리하기 위하여 기울이고 노력하고 합니다.</p><p>&nbsp; </p><p>제 11 조 분쟁의 해결</p><p>본 약관 또는 서비스는 대한민국법령에 의하여 규정되고 이행됩니다. G-CCS 서비스 이용과 관련하여 FNSV와 여러분 간에 분쟁이 발생하면 이의 해결을 위해 성실히 협의할 것입니다. 그럼에도 불구하고 해결되지 않으면 민사소송법의 관할법원에 소를 제기할 수 있습니다.</p>";
        /// <summary>
        /// Used only by the KOREAN branch of LoadPersonalUsage, and it reaches the screen through
        /// PersonalUseKR.rtf under the same write-once rule.
        /// </summary>
        public string personalUsageKR = "<p>Guardian-CCS(이하, \"G-CCS\"이라 함)는‘개인정보 보호법’에 의거하여 개인정보를 아래와 같이 수집· 이용·제공 및 조회를 하고자 합니다.</p><p>내용을 자세히 읽으신 후 동의 여부를 결정하여 주시기 바랍니다.</p><p>&nbsp;</p><p>[개인정보의 수집·이용 목적]</p><p>\"G-CCS\"은 서비스 이용을 위해 필요한 최소한의 개인정보를 필수항목으로 수집하고 있습니다.</p><p>&nbsp;</p><p>[수집·이용 개인정보의 항목]</p><p>성명, 전자우편 주소(회원가입 및 재등록 시 본인인증 사용), 연락처(휴대전화번호)</p><p>&nbsp;</p><p>[개인정보의 보유 및 이용 기간]</p><p>이용자의 개인정보는 원칙적으로 \"G-CCS\" 서비스 이용하는 동안 보유·이용되면 탈퇴시 자동 폐기 되며, 별도의 보관을 하지 않습니다.</p><p>&nbsp;</p><p>[동의 거부 및 동의 거부에 따른 제한 사항]</p><p>귀하는 본 안내에 따른 개인정보 수집·이용에 관한 동의를 거부하실 권리가 있습니다. 다만, 동의하지 않으시는 경우 “G-CCS” 서비스를 가입이 거부될 수 있음을 알려드립니다.</p>";

        /// <summary>
        /// The designer wires the header exit button to this handler. It does the same thing as the
        /// Back button: it closes the form without setting a result or running any other step.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The Back caption comes from SyncLanguage, but clicking it only closes this form. Any
        /// navigation back to an earlier screen is left to the code that opened it.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
