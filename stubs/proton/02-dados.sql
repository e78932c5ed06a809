-- Dados de exemplo do Próton, gerados em relação à data de hoje (determinísticos: nada de random(),
-- só aritmética sobre o dia, a loja e o número do pedido). Lojas 1, 2 e 3; pedidos de hoje em
-- TPED_PEDIDO_VENDA e, de dois anos e pouco para cá (e sempre desde 01/09/2025), o histórico em
-- TPED_HISTORICO_VENDA; devoluções, estoque com custo, metas e pesos diários, usuários e checkouts.
SET client_encoding = 'UTF8';
SET search_path = public, pg_catalog;

INSERT INTO tund_unidade VALUES (1, 'Loja Matriz'), (2, 'Loja Salvador'), (3, 'Loja Feira de Santana');

INSERT INTO tmer_grupo_mercadoria VALUES
    ('001', 'USO E CONSUMO'), ('002', 'BRINDES'), ('004', 'BEBIDAS'), ('005', 'MERCEARIA'),
    ('006', 'HIGIENE'), ('007', 'LIMPEZA'), ('008', 'HORTIFRUTI'), ('009', 'PADARIA');

-- O subgrupo começa pelo código do grupo (o detalhamento do gráfico de grupos filtra por LIKE).
INSERT INTO tmer_subgrupo_mercadoria VALUES
    ('00101', 'EMBALAGENS'), ('00201', 'BRINDES'),
    ('00401', 'REFRIGERANTES'), ('00402', 'CERVEJAS'), ('00501', 'GRÃOS'), ('00502', 'MASSAS'),
    ('00601', 'CABELOS'), ('00602', 'HIGIENE BUCAL'), ('00701', 'ROUPAS'), ('00702', 'DESINFETANTES'),
    ('00801', 'FRUTAS'), ('00802', 'LEGUMES'), ('00901', 'PÃES'), ('00902', 'BOLOS E TORTAS');

INSERT INTO tfor_fornecedor VALUES
    (1, 'DISTRIBUIDORA NORDESTE LTDA'), (2, 'ATACADO BAHIA S/A'), (3, 'ALIMENTOS DO SERTÃO LTDA'),
    (4, 'HIGIENE E CIA LTDA'), (5, 'BEBIDAS RECÔNCAVO LTDA'), (6, 'HORTIFRUTI DO VALE LTDA');

-- Produtos 1..36 nos grupos 004..009 (g = 0..5), 37..38 no 001 e 39..40 no 002. Preços em todas as
-- faixas (até 11, 22, 33, 44, 55, 88 e 110); custo de 52% a 76% do preço, conforme o grupo.
CREATE TEMP TABLE produto AS
SELECT p, nome,
       (ARRAY[8.90, 19.90, 29.90, 39.90, 49.90, 74.90, 99.90])[1 + (p - 1) % 7] - (p - 1) / 7 * 0.50 AS preco,
       CASE WHEN p <= 36 THEN (p - 1) % 6 ELSE 3 END AS g
FROM unnest(ARRAY[
    'REFRIGERANTE COLA 2L', 'ARROZ BRANCO 5KG', 'SHAMPOO 350ML', 'SABÃO EM PÓ 1KG', 'BANANA PRATA KG', 'PÃO FRANCÊS KG',
    'CERVEJA LATA 350ML', 'MACARRÃO ESPAGUETE 500G', 'CREME DENTAL 90G', 'DESINFETANTE 2L', 'TOMATE KG', 'BOLO DE MILHO',
    'REFRIGERANTE GUARANÁ 2L', 'FEIJÃO CARIOCA 1KG', 'CONDICIONADOR 350ML', 'SABÃO LÍQUIDO 3L', 'MAÇÃ KG', 'PÃO DE FORMA',
    'CERVEJA LONG NECK', 'LASANHA 500G', 'ESCOVA DENTAL', 'ÁGUA SANITÁRIA 2L', 'BATATA KG', 'BOLO DE CHOCOLATE',
    'REFRIGERANTE LARANJA 2L', 'AÇÚCAR CRISTAL 5KG', 'SABONETE 90G', 'AMACIANTE 2L', 'LARANJA KG', 'PÃO DE QUEIJO KG',
    'CERVEJA GARRAFA 600ML', 'MACARRÃO PARAFUSO 500G', 'ENXAGUANTE BUCAL', 'LIMPADOR MULTIUSO', 'CEBOLA KG', 'TORTA DOCE',
    'SACOLA PLÁSTICA', 'BOBINA DE PAPEL', 'CANECA BRINDE', 'CHAVEIRO BRINDE']) WITH ORDINALITY AS m(nome, p);

INSERT INTO tmer_mercadoria
SELECT p, nome,
       CASE WHEN p <= 36 THEN '00' || (4 + g) WHEN p <= 38 THEN '001' ELSE '002' END,
       CASE WHEN p <= 36 THEN '00' || (4 + g) || '0' || ((p - 1) / 6 % 2 + 1) WHEN p <= 38 THEN '00101' ELSE '00201' END
FROM produto;

INSERT INTO tmer_estoque
SELECT u, p, round(preco * (0.52 + 0.04 * g + p % 3 * 0.01) * (1 + (u - 2) * 0.01), 4),
       20 + (p * 37 + u * 11) % 180, (ARRAY[5, 3, 4, 2, 6, 1])[g + 1]
FROM produto CROSS JOIN generate_series(1, 3) u;

CREATE TEMP TABLE dia AS
SELECT d::date AS dia, d::date - DATE '2000-01-01' AS num, EXTRACT(ISODOW FROM d)::int AS dow
FROM generate_series(LEAST(CURRENT_DATE - 760, date_trunc('month', CURRENT_DATE) - interval '24 months', DATE '2025-09-01'),
                     CURRENT_DATE, interval '1 day') d;

-- Pedidos por dia: 14, 10 e 7 por loja, mais às sextas e sábados, crescendo 10% ao ano. Caixas PDV
-- (1..4, 1..3, 1..2) no autosserviço ('AS') e caixas de balcão (11, 12, 21, 31) no balcão ('BA').
CREATE TEMP TABLE pedido AS
SELECT d.dia, d.num, u, n, d.num * 1000 + u * 100 + n AS numero,
       make_time(8 + (n * 7 + d.num * 3 + u) % 13, (n * 17 + d.num) % 60, (n * 31 + u * 7) % 60) AS hora,
       60 + (n * 53 + d.num * 7 + u * 13) % 300 AS duracao,
       CASE WHEN (d.num + n * 3 + u) % 41 = 0 THEN 'CL' ELSE 'MA' END AS status,
       CASE WHEN n % 4 = 0 THEN 'BA' ELSE 'AS' END AS origem,
       CASE WHEN n % 4 = 0 THEN u * 10 + 1 + n / 4 % CASE u WHEN 1 THEN 2 ELSE 1 END ELSE 1 + n % (5 - u) END AS caixa
FROM dia d CROSS JOIN generate_series(1, 3) u
CROSS JOIN LATERAL generate_series(1, round((ARRAY[14, 10, 7])[u] * (ARRAY[0.9, 0.9, 1.0, 1.0, 1.2, 1.4, 0.8])[d.dow]
                                            * (1 + (d.dia - DATE '2024-01-01') / 3650.0))::int) n;

CREATE TEMP TABLE item AS
SELECT pe.u, pe.numero, k, pr.p, x.qtd, pr.preco, x.qtd * pr.preco AS total,
       CASE WHEN (pe.n + k) % 5 = 0 THEN round(x.qtd * pr.preco * 0.95, 2) ELSE x.qtd * pr.preco END AS liquido
FROM pedido pe
CROSS JOIN LATERAL generate_series(1, 1 + (pe.n + pe.num) % 5) k
CROSS JOIN LATERAL (SELECT 1 + (pe.n * 13 + k * 7 + pe.num * 5 + pe.u * 3) % 40 AS p, 1 + (pe.n + k + pe.num) % 3 AS qtd) x
JOIN produto pr ON pr.p = x.p;

CREATE TEMP TABLE cabecalho AS
SELECT pe.u, pe.numero, pe.dia, pe.hora::text AS hora, pe.status, 'VM' AS natureza, pe.origem, pe.caixa,
       sum(i.qtd) AS qtd, sum(i.total) AS total, sum(i.liquido) AS liquido,
       pe.dia AS dia_ini, (pe.hora - pe.duracao * interval '1 second')::text AS hora_ini, pe.dia AS dia_fim, pe.hora::text AS hora_fim
FROM pedido pe JOIN item i ON i.numero = pe.numero
GROUP BY pe.u, pe.numero, pe.dia, pe.hora, pe.status, pe.origem, pe.caixa, pe.duracao;

INSERT INTO tped_historico_venda SELECT * FROM cabecalho WHERE dia < CURRENT_DATE;
INSERT INTO tped_pedido_venda SELECT * FROM cabecalho WHERE dia = CURRENT_DATE;
INSERT INTO tped_historico_venda_item SELECT i.u, i.numero, i.k, i.p, i.qtd, i.preco, i.total, i.liquido
FROM item i JOIN pedido pe ON pe.numero = i.numero WHERE pe.dia < CURRENT_DATE;
INSERT INTO tped_pedido_venda_item SELECT i.u, i.numero, i.k, i.p, i.qtd, i.preco, i.total, i.liquido
FROM item i JOIN pedido pe ON pe.numero = i.numero WHERE pe.dia = CURRENT_DATE;

-- Devoluções ('DC', fechadas, não só impressão) em um de cada três dias por loja, de 1 a 2 itens.
CREATE TEMP TABLE devolucao_item AS
SELECT d.dia, u, d.num * 10 + u AS codigo, 1 + (d.num * 11 + u * 5 + j * 17) % 36 AS p, 1 + (d.num + j) % 2 AS qtd
FROM dia d CROSS JOIN generate_series(1, 3) u CROSS JOIN LATERAL generate_series(1, 1 + d.num % 2) j
WHERE (d.num + u) % 3 = 0;

INSERT INTO tmov_extra
SELECT u, codigo, 'DC', 'CL', 'N', dia, sum(qtd * preco)
FROM devolucao_item JOIN produto USING (p) GROUP BY u, codigo, dia;
INSERT INTO tmov_extra_item SELECT u, codigo, p, qtd FROM devolucao_item;

-- Metas do mês atual e dos 24 anteriores: o mesmo mês do ano anterior mais 6%, 12% e 8% (ou, sem
-- ele no histórico, o próprio mês mais 2%); BiG meta 15% acima; ticket médio 5% acima.
CREATE TEMP TABLE venda_mes AS
SELECT tped_unidade_fk_pk AS u, date_trunc('month', tped_data_emissao)::date AS mes,
       sum(tped_valor_total_pedido) AS valor, count(*) AS pedidos
FROM (SELECT * FROM tped_historico_venda UNION ALL SELECT * FROM tped_pedido_venda) v
WHERE tped_status_pedido = 'MA'
GROUP BY 1, 2;

INSERT INTO dbauser.big_metas
SELECT m.u, m.mes, round(r.valor * r.f, -2), round(r.valor * r.f * 1.15, -2), round(r.valor / r.pedidos * 1.05, 4)
FROM (SELECT u, (date_trunc('month', CURRENT_DATE) - k * interval '1 month')::date AS mes
      FROM generate_series(1, 3) u CROSS JOIN generate_series(0, 24) k) m
CROSS JOIN LATERAL (
    SELECT v.valor, v.pedidos, CASE WHEN v.mes < m.mes THEN (ARRAY[1.06, 1.12, 1.08])[m.u] ELSE 1.02 END AS f
    FROM venda_mes v
    WHERE v.u = m.u
      AND v.mes = CASE WHEN m.mes - interval '12 months' >= (SELECT min(dia) FROM dia)
                       THEN (m.mes - interval '12 months')::date ELSE m.mes END) r;

-- Pesos diários de cada mês das metas, pelo dia da semana, em passos de 0,001; o último dia fecha 1,000.
INSERT INTO dbauser.big_metas_peso
SELECT u, dia, CASE WHEN ultimo THEN 1 - sum(peso) OVER (PARTITION BY u, mes) + peso ELSE peso END
FROM (SELECT u, dia, mes, round(f / sum(f) OVER (PARTITION BY u, mes), 3) AS peso,
             dia = max(dia) OVER (PARTITION BY u, mes) AS ultimo
      FROM (SELECT u, d::date AS dia, date_trunc('month', d)::date AS mes,
                   (ARRAY[0.9, 0.9, 1.0, 1.0, 1.2, 1.4, 0.8])[EXTRACT(ISODOW FROM d)::int] AS f
            FROM generate_series(1, 3) u
            CROSS JOIN generate_series(date_trunc('month', CURRENT_DATE) - interval '24 months',
                                       date_trunc('month', CURRENT_DATE) + interval '1 month' - interval '1 day',
                                       interval '1 day') d) b) p;

-- Usuários: 1 ADMINISTRADOR (senha admin, administrador), 2 VENDEDOR (senha 1234), 3 GERENTE ainda sem
-- cadastro no painel. A senha fica em texto, como o programa a compara.
INSERT INTO tsys_usuario VALUES (1, 'ADMINISTRADOR'), (2, 'VENDEDOR'), (3, 'GERENTE');
INSERT INTO dbauser.big_usuarios VALUES (1, 'S', 'admin', 'S'), (2, 'N', '1234', 'N');
INSERT INTO dbauser.big_usuarios_acessos VALUES (1, 1), (1, 2), (1, 3), (2, 1), (2, 2);

-- Checkouts cadastrados: só parte dos caixas (o resto aparece como 'CAIXA n').
INSERT INTO dbauser.big_checkouts VALUES
    (1, 'CHECKOUT 01', 1, 11), (1, 'CHECKOUT 02', 2, 12), (1, 'CHECKOUT 03', 3, NULL), (2, 'CHECKOUT 01', 1, 21);

ANALYZE;
